/*
 * Shows one card in the card collection or deck screen and handles taps on it. Init stores the
 * card and its flags, sets the cost and the new-card alert, then calls fillcard, which reads the
 * account's copy of the card to draw the elixir cost, level bar, level text and quality frame.
 * Taps go to OnClickSelect or OnClickCardInfo, which call select and unselect. These write the
 * selection state kept on the UICardsManager: editedcard, editedlayer and the current state.
 * unselect is public so the manager or another card can clear a selection.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UICardsManagerCard : MonoBehaviour{

	[Header("Material GreyScale")]
	[SerializeField] private UnityEngine.Material greyScaleMaterial; 

	[Header("Normal Card Info")]
	[SerializeField] private GameObject lockPanel;
	[SerializeField] private GameObject elixirBubble;

	[Space(10)]
	[SerializeField] private TextMeshProUGUI levelText;
	[SerializeField] private TextMeshProUGUI reqLevelText;
	[SerializeField] private TextMeshProUGUI elixirText;
	[SerializeField] private TextMeshProUGUI costText;
	[SerializeField] private Image alertImage;


	[Space(10)]
	[SerializeField] private Image cardImage;
	[SerializeField] private Image marcoImage;

	[Space(10)]
	[SerializeField] private Slider levelSlider;
	[SerializeField] private Button infoButton;
	[SerializeField] private Button UpgradeButton;
	[SerializeField] private Image arrowImage;

	[Space(10)]
	[SerializeField] private Sprite greyQualitySprite;
	[SerializeField] private Sprite greenQualitySprite;
	[SerializeField] private Sprite blueQualitySprite;
	[SerializeField] private Sprite purpleQualitySprite;

	[Header("FX Filled Slider")]
	[SerializeField] private Image filledImage;
	[SerializeField] private Sprite filledSpriteBlue;
	[SerializeField] private Sprite filledSpriteGreen;
	[SerializeField] private Sprite filledSpriteYellow;
	[SerializeField] private UnityEngine.Material sliderBlueMaterial;  

	public DB.Ccard_items card;
	public int deckindex;
	public bool indeck;

	private bool interactive;
	private bool isUnlocked;
	private bool deckselector;
	private Animator selectAnimator;
	/// <summary>
	/// Canvas sorting order used while the card is selected; select saves the card's previous order
	/// in the manager's editedlayer so unselect can put it back.
	/// </summary>
	private int selectedcardlayer = 21;
	/// <summary>
	/// Set in Init before fillcard runs; fillcard compares the account level with it to choose
	/// between a progress bar and the max-level display.
	/// </summary>
	private int maxlevel;
	private UICardsManager cardManager;

	/// <summary>
	/// Must run before any tap, since the click handlers and fillcard use the cardManager,
	/// selectAnimator and maxlevel set here. The flags give three display modes: interactive shows
	/// the elixir bubble and sends both card buttons to the info screen; non-interactive without
	/// deck selector shows the lock panel; deck selector shows the bubble with no select handler.
	/// </summary>
	public void Init(DB.Ccard_items _card, bool _indeck, int _deckindex, bool _interactive, bool _isUnlocked, bool _deckselector, UICardsManager _cardmanager){
		card = _card;
		indeck = _indeck;
		deckindex = _deckindex;
		interactive = _interactive;
		isUnlocked = _isUnlocked;
		deckselector = _deckselector;
		selectAnimator = GetComponent<Animator>();
		cardManager = _cardmanager;
		arrowImage.enabled = false;
		maxlevel = DB.DAO.card_items.getMaxCardLevel(card); //Miramos cual es max level de la carta para esta quality
		infoButton.gameObject.SetActive(false);
		UpgradeButton.gameObject.SetActive(false);
		DB.Caccount_cards _cardaccount = DB.DAO.account_cards.getBycard_id(card.id);
		DB.Ccard_progress _cardprogress = null;
		// The upgrade cost comes from the progress row for the card's current level and quality;
		// with no account record or no row, costText is not set here.
		if(_cardaccount != null)_cardprogress = DB.DAO.card_progress.getBylevelAndQuality(_cardaccount.level, card.quality);
		if(_cardprogress != null){
			costText.text = LocaleManager.formatNumber(_cardprogress.money);
			GM.TextColor(DB.DAO.accounts.userAccount.money,_cardprogress.money, costText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
		}

		if(interactive){
			infoButton.onClick.RemoveAllListeners();
			infoButton.onClick.AddListener(()=>OnClickCardInfo(card.id));

			UpgradeButton.onClick.RemoveAllListeners();
			UpgradeButton.onClick.AddListener(()=>OnClickCardInfo(card.id));

			elixirBubble.SetActive(true);
		}else if(!deckselector){
			lockPanel.SetActive(true);
			elixirBubble.SetActive(false);
		}else{
			elixirBubble.SetActive(true);
		}

		// The alert shows only for an unlocked card outside the deck in an interactive view whose
		// PlayerPrefs flag is 1; select and OnClickCardInfo delete that key once the card is
		// touched.
		if((!indeck) && isUnlocked  && interactive && PlayerPrefs.GetInt("New_Card_Alert" + card.id, 0) == 1){
			alertImage.gameObject.SetActive(true);
		}else{
			alertImage.gameObject.SetActive(false);
		}

		// When tubi is not zero the card keeps only what was set above, with no sprite, level or
		// frame filled in.
		if (card.tubi == 0){
			fillcard();

		}

	}

	private void fillcard(){
		if(interactive || deckselector){//Si estamos en una interfaz interactiva.

			//IMAGEN
			cardImage.sprite = DB.DAO.card_items.GetSprite(card);

			//DB
			DB.Caccount_cards _cardaccount = DB.DAO.account_cards.getBycard_id(card.id);
			//LEVEL
			if(_cardaccount == null){
				// With no account record the card is saved at level 1 with zero copies, so later
				// lookups in this method and in select find it.
				DB.Ccard_item_bylevel _cardbylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id,1);
				//Esto no puede pasar :(, crea la carta en DB
				_cardaccount = new DB.Caccount_cards();
				_cardaccount.account_id = DB.DAO.accounts.userAccount.id;
				_cardaccount.amount = 0;
				_cardaccount.card_id = card.id;
				_cardaccount.level = 1;
				DB.DAO.account_cards.save(_cardaccount);
				Debug.Log("esto no deberia pasar, creo la carta... pero es muy irregular");
				elixirText.text = _cardbylevel.elixir_cost.ToString();
			}else{
				DB.Ccard_item_bylevel _cardbylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, _cardaccount.level);
				elixirText.text = _cardbylevel.elixir_cost.ToString();
			}

			//LEVEL BAR
			DB.Ccard_progress _cardprogress = DB.DAO.card_progress.getBylevelAndQuality(_cardaccount.level, card.quality);
			// With no progress row for this level, the bar is drawn full at 100 of 100, only the
			// copy count is shown, and both card buttons are hidden.
			if(_cardprogress == null){
				levelSlider.minValue = 0f;
				levelSlider.maxValue = 100f;
				levelSlider.value = 100f;
				reqLevelText.text = _cardaccount.amount.ToString();
				arrowImage.enabled = false;
				infoButton.gameObject.SetActive(false);
				UpgradeButton.gameObject.SetActive(false);
			}else{
				if(maxlevel != _cardaccount.level){//Solo ponemos slider si no es la maxima
					levelSlider.minValue = 0f;
					// The bar runs from 0 to the copies needed for the next level: 7 of 10 fills
					// 70% and reads "7/10". At 12 of 10 the text reads "12/10" while the slider is
					// full, and the branch below turns the bar green and shows the arrow.
					levelSlider.maxValue = (float)_cardprogress.amount;
					levelSlider.value = (float)_cardaccount.amount;
					reqLevelText.text = _cardaccount.amount.ToString() + "/" + _cardprogress.amount.ToString();
					//Ponemos material especial en el slider si puede mejorar de carta
					if(_cardaccount.amount >= _cardprogress.amount){
						arrowImage.enabled = true;
						filledImage.material = sliderBlueMaterial;
						filledImage.sprite = filledSpriteGreen;
					}else{
						arrowImage.enabled = false;
						filledImage.material = null;
						filledImage.sprite = filledSpriteBlue;
					}
				}else{
					// At max level the bar is pinned full at 1 of 1 with the yellow sprite and no
					// count text.
					levelSlider.minValue = 0f;
					levelSlider.maxValue = 1f;
					levelSlider.value = 1f;
					reqLevelText.text = string.Empty;
					arrowImage.enabled = false;
					filledImage.material = null;
					filledImage.sprite = filledSpriteYellow;
				}
			}

			//LEVEL TEXT
			if(maxlevel != _cardaccount.level){
				levelText.text = LocaleManager.getLiteral("_ui_level", "level", _cardaccount.level.ToString());
			}else{
				levelText.text = LocaleManager.getLiteral("_ui_level_max");
				}

			//BOTON
			if(interactive){

				// Listeners are cleared first so a repeated Init does not stack handlers; deck
				// selector views skip this and get no select handler.
				GetComponent<Button>().onClick.RemoveAllListeners();
				GetComponent<Button>().onClick.AddListener(()=>OnClickSelect());

			}

			//MARCO
			switch((TubiEnums.cardquality)System.Enum.Parse(typeof(TubiEnums.cardquality), card.quality)){
			case TubiEnums.cardquality.common:
				marcoImage.sprite = greyQualitySprite;
				break;
			case TubiEnums.cardquality.rare:
				marcoImage.sprite = greenQualitySprite;
				break;
			case TubiEnums.cardquality.epic:
				marcoImage.sprite = blueQualitySprite;
				break;
			case TubiEnums.cardquality.legendary:
				marcoImage.sprite = purpleQualitySprite;
				break;
			default:
				break;
			} 

		}else{
			// In a non-interactive, non-selector view the bar and count are hidden, and the elixir
			// cost is filled only when the account has a record for the card.
			DB.Caccount_cards _cardaccount = DB.DAO.account_cards.getBycard_id(card.id);
			if(_cardaccount!=null){
				DB.Ccard_item_bylevel _cardbylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, _cardaccount.level);
				elixirText.text = _cardbylevel.elixir_cost.ToString();
			}
			levelSlider.gameObject.SetActive(false);
			reqLevelText.gameObject.SetActive(false);
			arrowImage.enabled = false;
			// An unlocked card is drawn greyscale and opens the info screen on tap; a locked one
			// hides its art, takes no taps and shows the level it needs.
			if(isUnlocked){
				cardImage.sprite = DB.DAO.card_items.GetSprite(card);
				cardImage.material = greyScaleMaterial;

				GetComponent<Button>().onClick.RemoveAllListeners();
				GetComponent<Button>().onClick.RemoveAllListeners();
				GetComponent<Button>().onClick.AddListener(()=>OnClickCardInfo(card.id));
				lockPanel.SetActive(false);
				levelText.text = LocaleManager.getLiteral("_card_not_found");
			}else{
				GetComponent<Button>().onClick.RemoveAllListeners();
				lockPanel.SetActive(true);

				cardImage.gameObject.SetActive(false);

				levelText.text = LocaleManager.getLiteral("_level_required", "level", card.level.ToString());
			}

		}
	}

	private void OnClickSelect(){

		// In normal state a tap only selects this card; in edit mode the result depends on which
		// side of the deck this card and the edited card sit.
		if(cardManager.currentstate == UICardsManager.state.normal){//Selección estado normal, Miramos si es la carta con la que tengo que hacer el switch o una nueva, unselect o select
			Debug.Log("carta normal selecion simple");
			select();
		}else if((cardManager.editedcard.indeck && !indeck) || (!cardManager.editedcard.indeck && indeck)){//Si están una en baraja y la otra no, cambiamos sin mas
			Debug.Log("dentro deck");
			cardManager.editedcard.unselect();
			Debug.Log("switch de carta");


			SoundManager.playSound("deck_card_change");
			// chageDeckCard always gets the card outside the deck first and the card in the deck
			// second, whichever of the two was tapped.
			if(indeck){
				cardManager.chageDeckCard(cardManager.editedcard, this);
			}else{
				cardManager.chageDeckCard(this, cardManager.editedcard);
			}
			cardManager.changestate(UICardsManager.state.normal);

		}else{//Si están las dos o en baraja u otra las dos fuera, select o unselect
			Debug.Log("fuera deck");
			Debug.Log("Cambio de select porque estan fuera de la baraja o las 2 dentro");

			// Both cards are on the same side of the deck. Cards are matched by card id, so
			// tapping the selected card again clears the selection, and tapping another moves it.
			if(cardManager.editedcard.card.id != card.id){

				// The old card must be unselected before select runs: unselect restores its
				// sorting order from editedlayer, which select then overwrites with this card's
				// order.
				cardManager.editedcard.unselect();
				select();	

				cardManager.changestate(UICardsManager.state.editmode);//Se que es edit mode porquque si fueran las 2 normal estariamos en el else de arriba

			}else{
				unselect();
				cardManager.changestate(UICardsManager.state.normal);
			}


		}

	}

	private void OnClickCardInfo(int id){
		Debug.Log("CardInfooo!!!");
		// The info screen gets the id before it is shown. This card and any edited card are then
		// unselected and the manager returns to normal, so no selection stays open behind the info
		// screen.
		GM.Get().GetGUI(TubiEnums.GUIType.CARDINFO).screen.GetComponent<UICardInfo>().setCardId(id);
		GM.Get().ShowGUI(TubiEnums.GUIType.CARDINFO);
		unselect();
		if(cardManager.editedcard != null){
			cardManager.editedcard.unselect();
		}
		cardManager.changestate(UICardsManager.state.normal);
		if(alertImage.gameObject.activeSelf){
			alertImage.gameObject.SetActive(false);
			PlayerPrefs.DeleteKey("New_Card_Alert" + id);
		}
		
	}

	private void select(){
		SoundManager.playSound("deck_card_select");
		selectAnimator.Play("anim@CardsManagerSelect");
		// The current order is saved before it is raised to selectedcardlayer; otherwise unselect
		// would restore the raised value.
		cardManager.editedlayer = gameObject.GetComponent<Canvas>().sortingOrder;

		DB.Caccount_cards _cardaccount = DB.DAO.account_cards.getBycard_id(card.id);
		if(_cardaccount != null){
			DB.Ccard_progress _cardprogress = DB.DAO.card_progress.getBylevelAndQuality(_cardaccount.level, card.quality);
			// The upgrade button replaces the info button when canUpgradeCard allows it and the
			// progress row is not for the max level; with no account record or progress row
			// neither button is changed.
			if(_cardprogress != null) //Miramos lo que ponemos en el botoncito de la carta, si puede hacer upgrade o debe mostrar cardinfo
				if(DB.DAO.card_items.canUpgradeCard(card) && DB.DAO.card_items.getMaxCardLevel(card) != _cardprogress.level){
					infoButton.gameObject.SetActive(false);
					UpgradeButton.gameObject.SetActive(true);
				}else{
					UpgradeButton.gameObject.SetActive(false);
					infoButton.gameObject.SetActive(true);
				}
		}

		gameObject.GetComponent<Canvas>().sortingOrder = selectedcardlayer;
		cardManager.changestate(UICardsManager.state.editmode);
		cardManager.editedcard = this;//Varmaos esta carta como la ultima editada
		// Scrolling stays off while a card outside the deck is selected and is turned back on by
		// unselect.
		if(!indeck){
			cardManager.enableScroll(false);
		}else{
			cardManager.enableScroll(true);
		}

		if(alertImage.gameObject.activeSelf){
			alertImage.gameObject.SetActive(false);
			PlayerPrefs.DeleteKey("New_Card_Alert" + card.id);
		}

	}

	public void unselect(){
		// Unity's bool check on this is false once the object is destroyed, so a stale editedcard
		// reference in the manager can be unselected without touching destroyed components.
		if(this){
			// The saved layer is restored only for interactive cards and only when editedlayer is
			// above zero.
			if(cardManager.editedlayer > 0 && interactive)//Si hay que cambiar el deck lo cambiamos
				gameObject.GetComponent<Canvas>().sortingOrder = cardManager.editedlayer;
			selectAnimator.Play("anim@CardsManagerIdle");
			cardManager.enableScroll(true);
			infoButton.gameObject.SetActive(false);
			UpgradeButton.gameObject.SetActive(false);
		}else{
			Debug.Log("UICardsManagerCard is destroyed -> No unselect");
		}
	}



}
