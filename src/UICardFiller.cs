/*
 * Holds one card's data and drives its three views: the big top, big bottom and small CardBase.
 * FillCard stores the card, its played state, slot, side and drop callback, looks up level data,
 * shows the big or small view and recolours attack and health. SetCardMode re-runs it with the
 * stored data. Shield methods edit the shield on the played CardDefinition, and DroppedSlot
 * reports a placement through the callback.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Events;

public class UICardFiller : MonoBehaviour {
	public delegate void OnCardDropCallback(int slotPos);
	public CardBase bigTopCard;
	public CardBase bigBottomCard;
	public CardBase smallCard;
	public DB.Ccard_items card;
	public DB.Ccard_item_bylevel card_level;
	public CardDefinition currentplayedcard;
	public TubiEnums.duelside side;
	[SerializeField] private Animator animCard;
	private CardViewMode mode = CardViewMode.Big;
	private CardViewDirection dir = CardViewDirection.Normal;

	private OnCardDropCallback callback = null;
	public Canvas marco, values;

	public GameObject shieldObj;
	public TextMeshProUGUI shieldText;


	public GameObject canPlayObject;
	public GameObject canPlayBlueObject;
	public GameObject canPlayBlackObject;
	public Material greyMaterial;
	 
	/// <summary>
	/// Stays -1 until FillCard or DroppedSlot gives it a board position; UICardDragHandlerSlot
	/// ignores presses while it is below 0.
	/// </summary>
	public int slot = -1;
	public string GREEN = "#00CC07FF";
	public string RED = "#FF5151FF";
	public string WHITE = "#FFFFFFFF";
	
	public void FillCard(CardDefinition _currentplayedcard, DB.Ccard_items _card, CardViewMode _mode, CardViewDirection _dir, bool interactable, OnCardDropCallback _callback, int _slot, TubiEnums.duelside _side){
		slot = _slot;
		card = _card;
		mode = _mode;
		dir = _dir;
		side = _side;
		callback = _callback;
		currentplayedcard = _currentplayedcard;
		// Level data uses the account's owned level of this card, or level 1 when the account has
		// no entry for it.
		DB.Caccount_cards account_card= DB.DAO.account_cards.getBycard_id (card.id);
		if(account_card != null){
			card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, account_card.level);
		}else {
			card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
		}

		if(currentplayedcard!= null){
			
		}
		if(card != null){
			bigBottomCard.InitBig(currentplayedcard,card, dir);
			smallCard.InitSmall(card);
			bigTopCard.InitBig(currentplayedcard,card, dir);
		}
		
		if(mode == CardViewMode.Big){
			this.bigBottomCard.gameObject.SetActive(true);
			this.smallCard.gameObject.SetActive(false);
			
			
			 
		}else if(mode == CardViewMode.Small){
			this.bigBottomCard.gameObject.SetActive(false);
			this.smallCard.gameObject.SetActive(true);
		}
		// SetCardMode always passes false here, which turns hand dragging off once a card is
		// placed.
		gameObject.GetComponent<UICardDragHandler>().enabled = interactable;

		ChangeHealthColor(currentplayedcard.level);
		ChangeAttackColor(false, currentplayedcard.level);
	}
	public void updateCardHealth(int amount){
		this.bigBottomCard.updateCardHealth(amount);
		this.bigTopCard.updateCardHealth(amount);
	}
	public void SetCardDefinition(CardDefinition _newdef){
		currentplayedcard = _newdef;
		bigBottomCard.InitBig(currentplayedcard,card, dir);
		bigTopCard.InitBig(currentplayedcard,card, dir);
		
		ChangeHealthColor(_newdef.level);
		ChangeAttackColor(false, _newdef.level);
	}
	public void setShieldToAmount(int amount){
		currentplayedcard.shield = amount;
		if(currentplayedcard.shield>0){
			shieldObj.SetActive(true);
			shieldText.text = LocaleManager.formatNumber(currentplayedcard.shield);
		}else{
			shieldObj.SetActive(false);
		}
	}
	/// <summary>
	/// A negative shield is first raised to zero before amount is added, so a shield of -2 with
	/// amount 3 becomes 3.
	/// </summary>
	public void setShield(int amount){
		if(currentplayedcard.shield <0){
			currentplayedcard.shield =0;
		}
		currentplayedcard.shield += amount;
		if(currentplayedcard.shield>0){
			shieldObj.SetActive(true);
			shieldText.text = LocaleManager.formatNumber( currentplayedcard.shield);
		}else{
			shieldObj.SetActive(false);
		}
	}
	/// <summary>
	/// Adds amount as given and floors the result at zero. For example, a shield of 5 with amount
	/// -8 reaches -3, which hides the badge, stores 0 and returns 0.
	/// </summary>
	public int subShield(int amount){
		currentplayedcard.shield += amount;
		if(currentplayedcard.shield>0){
			shieldObj.SetActive(true);
			shieldText.text = LocaleManager.formatNumber(currentplayedcard.shield);
		}else{
			shieldObj.SetActive(false);
			currentplayedcard.shield = 0;
		}
		return currentplayedcard.shield;
	}
	/// <summary>
	/// Compares attack with the base attack for level: higher gives GREEN, equal gives WHITE, lower
	/// gives RED. With newserver 1 attack is compared alone; otherwise attack plus bonusAttack is
	/// used, so base 4 with attack 3 and bonus 2 gives 5 and GREEN.
	/// </summary>
	public void ChangeAttackColor(bool b, int level){
		Color c ;
		c = new Color();

		DB.Ccard_item_bylevel card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(currentplayedcard.id, level);
		if(currentplayedcard.newserver==1){
			if(currentplayedcard.attack > card_level.attack){
				ColorUtility.TryParseHtmlString(GREEN , out c);
			}
			if(currentplayedcard.attack == card_level.attack){
				ColorUtility.TryParseHtmlString(WHITE , out c);
			}
			if(currentplayedcard.attack < card_level.attack){
				ColorUtility.TryParseHtmlString(RED , out c);
			}
		}else {
			if(currentplayedcard.attack+currentplayedcard.bonusAttack > card_level.attack){
				ColorUtility.TryParseHtmlString(GREEN , out c);
			}
			if(currentplayedcard.attack+currentplayedcard.bonusAttack == card_level.attack){
				ColorUtility.TryParseHtmlString(WHITE , out c);
			}
			if(currentplayedcard.attack+currentplayedcard.bonusAttack < card_level.attack){
				ColorUtility.TryParseHtmlString(RED , out c);
			}
		}
		bigBottomCard.ChangeAttackColor(c, b);
		bigTopCard.ChangeAttackColor(c, b);
	}
	/// <summary>
	/// When newserver is not 1, a card at health_max is GREEN if bonusHealth is nonzero and WHITE
	/// otherwise, and any card below health_max is RED. When newserver is 1, health is compared
	/// with the level's base health in the same way as attack.
	/// </summary>
	public void ChangeHealthColor(int level){
		Color c ;
		c = new Color();

		DB.Ccard_item_bylevel card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(currentplayedcard.id, level);
		if(currentplayedcard.newserver !=1){
			if(currentplayedcard.bonusHealth != 0){
				if(currentplayedcard.health == currentplayedcard.health_max){
					ColorUtility.TryParseHtmlString(GREEN , out c);
				}else {
					ColorUtility.TryParseHtmlString(RED , out c);
				}
			}else {
				if(currentplayedcard.health == currentplayedcard.health_max){
					ColorUtility.TryParseHtmlString(WHITE , out c);
				}else {
					ColorUtility.TryParseHtmlString(RED , out c);
				}
			}
		}else{
			if(currentplayedcard.health > card_level.health){
				ColorUtility.TryParseHtmlString(GREEN , out c);
			}else
			if(currentplayedcard.health == card_level.health){
				ColorUtility.TryParseHtmlString(WHITE , out c);
			}else
			if(currentplayedcard.health < card_level.health){
				ColorUtility.TryParseHtmlString(RED , out c);
			}
		}
		bigBottomCard.ChangeLifeColor(c);
		bigTopCard.ChangeLifeColor(c);
	}

	public void ChangeHabilityColor(Color32 c, bool b){
		bigBottomCard.ChangeHabilityColor(c, b);
		bigTopCard.ChangeHabilityColor(c, b);
	}

	
	/// <summary>
	/// Keeps the stored card, slot and callback and applies only the new mode, direction and side.
	/// </summary>
	public void SetCardMode(CardViewMode _mode, CardViewDirection _dir, TubiEnums.duelside _side){

		Debug.Log("El Slot es:" + slot);

		FillCard(currentplayedcard,card,_mode, _dir, false, callback, slot, _side);
	}
	
	/// <summary>
	/// The slot is always recorded and the big view shown. The callback, and the reset of sorting
	/// orders and raycasts, run only while a callback is set, and DisableDropped clears it.
	/// </summary>
	public void DroppedSlot(int slotPos){
		slot = slotPos;
		if(callback != null){
			callback(slotPos);
			GetComponent<Canvas>().sortingOrder = 10;
			GetComponent<CanvasGroup>().blocksRaycasts = true;
			marco.sortingOrder = 11;
			values.sortingOrder = 12;
		}
		this.smallCard.gameObject.SetActive(false);
		this.bigBottomCard.gameObject.SetActive(true);
	}

	public void DisableDropped(){
		callback = null;
	}

	public void canplay(bool b){
		if(b){
			canPlayObject.SetActive(true);
			canPlayBlueObject.SetActive(true);
			canPlayBlackObject.SetActive(false);
		}else{
			canPlayObject.SetActive(false);
			canPlayBlueObject.SetActive(false);
			canPlayBlackObject.SetActive(true);
		}
	}
}
