/*
 * Fills a card prefab's texts, arrows, frame and skill icon from the card database. Init,
 * InitSmall and InitBig store the card row and then run the fill steps. Only InitBig sets
 * currentplayedcard, which makes FillBasicData show the played card's values instead of the
 * account's stats for the card's level. Init and InitSmall leave currentplayedcard as it was.
 * ChangeAttackColor and ChangeHabilityColor tint texts later and can return them to baseColor.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CardBase : MonoBehaviour {
	public int cardId;

	public TubiEnums.cardtype type;

	/// <summary>
	/// No Init method sets quality, so PlaceArrows uses whatever value it already holds, and a
	/// value outside the four handled members places no arrows.
	/// </summary>
	public TubiEnums.cardquality quality;

	public TubiEnums.cardSkills cardSkills;

	public int level;

	public int tubi;

	/// <summary>
	/// FillBasicData copies the displayed cost here, and only when elixirText is assigned.
	/// </summary>
	public int elixir = 0;

	[Header("Card Info")]
	public TextMeshProUGUI nameText;
	public TextMeshProUGUI descriptionText; 

	[Space(10)]
	public Image backgroundImage;
	public Image cardImage;
	public Image marcoImage;
	public Image damageImage;
	public Image skillImage;

	[Header("Attack Arrows")]
	public Image attackLeftImage;
	public Image attackCenterImage;
	public Image attackRightImage;

	[Header("Hability Arrows")]
	public Image habilityLeftImage;
	public Image habilityCenterImage;
	public Image habilityRightImage;

	public Image habilityBufLeftImage;
	public Image habilityBufCenterImage;
	public Image habilityBufRightImage;

	[Header("Card Values Info")]
	public TextMeshProUGUI attackText; 
	public TextMeshProUGUI healthText; 
	public TextMeshProUGUI healingText;
	public TextMeshProUGUI elixirText; 

	[Header("Marcos de las cartas")]
	public Sprite commonSprite;
	public Sprite rareSprite;
	public Sprite epicSprite;
	public Sprite legendarySprite;
	public Sprite redSprite;

	/// <summary>
	/// Each Init sets this row, and every fill step reads it, so the fill steps only work after one
	/// of them has run.
	/// </summary>
	DB.Ccard_items card;

	public CardDefinition currentplayedcard;

	/// <summary>
	/// InitBig and InitSmall check for its default alpha of 0 to decide that no colour has been
	/// captured yet.
	/// </summary>
	Color32 baseColor;

	/// <summary>
	/// Reads baseColor from attackText before anything else recolours it, so ChangeAttackColor and
	/// ChangeHabilityColor can restore it. InitBig and InitSmall set baseColor on a card's first set-up.
	/// </summary>
	public void Init(int _cardid)
	{
		cardId = _cardid;
		card = DB.DAO.card_items.getByid (cardId);
		baseColor = attackText.color;

		// Unlike InitSmall, this sets no sprite, frame or skill icon, and currentplayedcard keeps
		// any earlier value.
		FillBasicData ();
		PlaceArrows ();
	}

	public void InitBig(CardDefinition _currentplayedcard, DB.Ccard_items _card, CardViewDirection _dir)
	{
		cardId = _card.id;
		card = _card;
		currentplayedcard = _currentplayedcard;
		// A later call on a card that has already been tinted therefore keeps the first colour
		// rather than the tint.
		if (attackText != null && baseColor.a == 0)
			baseColor = attackText.color;

		cardImage.sprite = DB.DAO.card_items.GetSprite (_card);
		FillBasicData ();
		PlaceArrows ();
		FillValues ();
		FillQualityMarco ();
		FillSkillIcon ();
	}

	/// <summary>
	/// With basecolor true, c is ignored and the text goes back to baseColor. Either way the
	/// parent's Animator gets a Change trigger, but only when the parent has one and is active in
	/// the hierarchy.
	/// </summary>
	public void ChangeAttackColor(Color32 c, bool basecolor)
	{
		if (!basecolor) {
			attackText.color = c;

			if (attackText.gameObject.transform.parent.GetComponent<Animator> () != null 						&& attackText.gameObject.transform.parent.gameObject.activeInHierarchy)
				attackText.gameObject.transform.parent.GetComponent<Animator> ().SetTrigger ("Change");
		} else {
			attackText.color = baseColor;

			if (attackText.gameObject.transform.parent.GetComponent<Animator> () != null 						&& attackText.gameObject.transform.parent.gameObject.activeInHierarchy)
				attackText.gameObject.transform.parent.GetComponent<Animator> ().SetTrigger ("Change");
		}
		
	}

	/// <summary>
	/// There is no restore flag, so undoing a tint means passing the wanted colour again.
	/// </summary>
	public void ChangeLifeColor(Color32 c)
	{ 
		healthText.color = c;

		if (healthText.gameObject.transform.parent.GetComponent<Animator> () != null 					&& attackText.gameObject.transform.parent.gameObject.activeInHierarchy)
			healthText.gameObject.transform.parent.GetComponent<Animator> ().SetTrigger ("Change");
	}

	/// <summary>
	/// Works like ChangeAttackColor but on healingText; restoring uses baseColor, which was read
	/// from attackText.
	/// </summary>
	public void ChangeHabilityColor(Color32 c, bool basecolor)
	{
		if (!basecolor) {
			healingText.color = c;

			if (healingText.gameObject.transform.parent.GetComponent<Animator> () != null 						&& attackText.gameObject.transform.parent.gameObject.activeInHierarchy)
				healingText.gameObject.transform.parent.GetComponent<Animator> ().SetTrigger ("Change");
		} else {
			healingText.color = baseColor;

			if (healingText.gameObject.transform.parent.GetComponent<Animator> () != null 						&& attackText.gameObject.transform.parent.gameObject.activeInHierarchy)
				healingText.gameObject.transform.parent.GetComponent<Animator> ().SetTrigger ("Change");
		}

	}

	/// <summary>
	/// Same set-up as InitBig without a played card or FillValues, so FillBasicData uses the
	/// account's level stats unless an earlier InitBig left currentplayedcard set.
	/// </summary>
	public void InitSmall(DB.Ccard_items _card)
	{
		cardId = _card.id;
		card = _card;
		if (attackText != null && baseColor.a == 0)
			baseColor = attackText.color;

		cardImage.sprite = DB.DAO.card_items.GetSprite (_card);
		FillBasicData ();
		PlaceArrows ();
		FillQualityMarco ();
		FillSkillIcon ();
	}

	/// <summary>
	/// Shows amount as given, formatted by LocaleManager; no bonus is added here.
	/// </summary>
	public void updateCardHealth(int amount)
	{
		if (healthText != null)
			healthText.text = LocaleManager.formatNumber (amount);
	}

	void FillValues()
	{
	}

	/// <summary>
	/// Uses one of two sources: the played card, or the account's stats at the owned level. With no
	/// played card and no account entry for the card, no text changes.
	/// </summary>
	void FillBasicData()
	{
		if (currentplayedcard != null) 
		{
			if (nameText != null)
				nameText.text = LocaleManager.getLiteral (card._key);		

			if (descriptionText != null) 
				descriptionText.text = card.desc_key; 

			if (elixirText != null) {
				elixir = currentplayedcard.elixir_cost;
				elixirText.text = LocaleManager.formatNumber (currentplayedcard.elixir_cost);
			}

			// A newserver of 1 shows attack as it is; any other value adds bonusAttack, so attack
			// 5 with bonusAttack 2 shows 7. Health follows the same rule with bonusHealth.
			if (currentplayedcard.newserver == 1) 
			{
				if (attackText != null) 
					attackText.text = LocaleManager.formatNumber (currentplayedcard.attack); 
			} 
			else 
			{
				if(attackText != null)
					attackText.text = LocaleManager.formatNumber (currentplayedcard.attack + currentplayedcard.bonusAttack);

			}

			// An action of 0 clears the text instead of showing 0.
			if (healingText != null && currentplayedcard.action != 0) 
				healingText.text = LocaleManager.formatNumber (currentplayedcard.action);
			else if (healingText != null)
				healingText.text = string.Empty;

			if (currentplayedcard.newserver == 1) 
			{
				if (healthText != null) 
					healthText.text = LocaleManager.formatNumber (currentplayedcard.health);
			}
			else 
			{
				if (healthText != null) 
					healthText.text = LocaleManager.formatNumber (currentplayedcard.health + currentplayedcard.bonusHealth);
			}

		} else 
			{
				// This branch formats numbers with ToString rather than
				// LocaleManager.formatNumber, and an action of 0 is shown as 0.
				DB.Caccount_cards ac = DB.DAO.account_cards.getBycard_id (card.id);

				if (ac != null) {
					DB.Ccard_item_bylevel cardsByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel (card.id, ac.level);

					if (nameText != null)
						nameText.text = LocaleManager.getLiteral (card._key);	

					if (descriptionText != null) 
						descriptionText.text = card.desc_key; 

					if (elixirText != null) {
						elixir = cardsByLevel.elixir_cost;
						elixirText.text = cardsByLevel.elixir_cost.ToString ();
					}

					if (attackText != null) 
						attackText.text = cardsByLevel.attack.ToString (); 

					if (healingText != null) 
						healingText.text = cardsByLevel.action.ToString ();

					if (healthText != null) 
						healthText.text = cardsByLevel.health.ToString ();
				}
			}
	}

	/// <summary>
	/// Every branch passes the same images and differs only in the pathquality value.
	/// </summary>
	void PlaceArrows()
	{
		switch (quality)
		{
		case TubiEnums.cardquality.common:
			placeImages (TubiEnums.pathquality.Common, card, backgroundImage, habilityBufCenterImage,
			             habilityBufLeftImage, attackLeftImage, attackRightImage, habilityBufRightImage,
			             attackCenterImage, habilityLeftImage, habilityCenterImage, habilityRightImage);
			break;
		case TubiEnums.cardquality.rare:
			placeImages (TubiEnums.pathquality.Rare, card, backgroundImage, habilityBufCenterImage,
			             habilityBufLeftImage, attackLeftImage, attackRightImage, habilityBufRightImage,
			             attackCenterImage, habilityLeftImage, habilityCenterImage, habilityRightImage);
			break;
		case TubiEnums.cardquality.epic:
			placeImages (TubiEnums.pathquality.Epic, card, backgroundImage, habilityBufCenterImage,
			             habilityBufLeftImage, attackLeftImage, attackRightImage, habilityBufRightImage,
			             attackCenterImage, habilityLeftImage, habilityCenterImage, habilityRightImage);
			break;
		case TubiEnums.cardquality.legendary:
			placeImages (TubiEnums.pathquality.Legendary, card, backgroundImage, habilityBufCenterImage,
			             habilityBufLeftImage, attackLeftImage, attackRightImage, habilityBufRightImage,
			             attackCenterImage, habilityLeftImage, habilityCenterImage, habilityRightImage);
			break;
		}
	}

	/// <summary>
	/// Public and static, so callers can pass their own images, and any null image is skipped.
	/// Stats come from the account's level for the card, or level 1 when the account has no entry.
	/// </summary>
	public static void placeImages(TubiEnums.pathquality path, DB.Ccard_items card, Image _backgroundImage, Image _healingCenterImage, Image _healingLeftImage, Image _attackLeftImage, Image _attackRightImage, Image _healingRightImage, Image _attackCenterImage, Image _habilityLeftImage, Image _habilityCenterImage, Image _habilityRightImage)
	{
		DB.Caccount_cards ac = DB.DAO.account_cards.getBycard_id (card.id);
		DB.Ccard_item_bylevel cardsByLevel = null;

		if (ac != null) {
			cardsByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel (card.id, ac.level);
		} else { 
			cardsByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel (card.id, 1);
		}

		// left and right values above 0 are healing arrows, 2 and 3 choose the single or double
		// sprite, and values below 0 are hability arrows. Healing arrows are refreshed every time;
		// the other images change only when their state differs from the target.
		if (_healingLeftImage != null)

		{
			// A positive value other than 2 or 3, such as 1, shows the arrow with whatever sprite
			// it already has.
			_healingLeftImage.gameObject.SetActive (cardsByLevel.left > 0);

			// The sprite is set every time, so an already shown arrow matches its current type.
			if (cardsByLevel.left == 2)
				_healingLeftImage.GetComponent<Image> ().sprite = TSResources.Common.sprite_card_arrow_middleleft_green;
			else if (cardsByLevel.left == 3)
				_healingLeftImage.GetComponent<Image> ().sprite = TSResources.Common.sprite_card_arrow_middleleft_double_green;
		}

		if (_healingRightImage != null)
		{
			_healingRightImage.gameObject.SetActive (cardsByLevel.right > 0);

			if (cardsByLevel.right == 2)
				_healingRightImage.GetComponent<Image> ().sprite = TSResources.Common.sprite_card_arrow_middleright_green;
			else if (cardsByLevel.right == 3)
				_healingRightImage.GetComponent<Image> ().sprite = TSResources.Common.sprite_card_arrow_middleright_double_green;
		}

		// left_up, up and right_up drive the three attack arrows, and any value above 0 shows
		// them.
		if (_attackLeftImage != null && _attackLeftImage.gameObject.activeSelf != (cardsByLevel.left_up > 0)) {
			_attackLeftImage.gameObject.SetActive (cardsByLevel.left_up > 0);
		}

		if (_attackCenterImage != null && _attackCenterImage.gameObject.activeSelf != (cardsByLevel.up > 0)) {
			_attackCenterImage.gameObject.SetActive (cardsByLevel.up > 0);
		}

		if (_attackRightImage != null && _attackRightImage.gameObject.activeSelf != (cardsByLevel.right_up > 0)) {
			_attackRightImage.gameObject.SetActive (cardsByLevel.right_up > 0);
		}


		// The centre hability arrow reads down, not up, and only negative values show these three
		// arrows.
		if (_habilityLeftImage != null && _habilityLeftImage.gameObject.activeSelf != (cardsByLevel.left < 0)) {
			_habilityLeftImage.gameObject.SetActive (cardsByLevel.left < 0);
		}
		if (_habilityRightImage != null && _habilityRightImage.gameObject.activeSelf != (cardsByLevel.right < 0)) {
			_habilityRightImage.gameObject.SetActive (cardsByLevel.right < 0);
		}
		if (_habilityCenterImage != null && _habilityCenterImage.gameObject.activeSelf != (cardsByLevel.down < 0)) {
			_habilityCenterImage.gameObject.SetActive (cardsByLevel.down < 0);
		}

	}

	void FillQualityMarco()
	{
		// Parsing happens before the tubi check, so a quality string that names no cardquality
		// member makes Enum.Parse throw even for red-framed cards.
		TubiEnums.cardquality tmpQuality = (TubiEnums.cardquality)Enum.Parse (typeof(TubiEnums.cardquality), card.quality);

		// Any tubi above 0 takes the red frame and skips the quality frame.
		if (card.tubi > 0)
		{
			if (marcoImage != null)
				marcoImage.sprite = redSprite;
			return;
		}

		switch (tmpQuality) 
		{
		case TubiEnums.cardquality.common:
			if (marcoImage != null)
				marcoImage.sprite = commonSprite;
			break;
		case TubiEnums.cardquality.rare:
			if (marcoImage != null)
				marcoImage.sprite = rareSprite;
			break;
		case TubiEnums.cardquality.epic:
			if (marcoImage != null)
				marcoImage.sprite = epicSprite;
			break;
		case TubiEnums.cardquality.legendary:
			if (marcoImage != null)
				marcoImage.sprite = legendarySprite;
			break;

		}
	}

	void FillSkillIcon()
	{
		// A non-empty skill_type loads SkillIcons/ plus skill_type from Resources, and
		// Resources.Load returns null when no such sprite exists. This branch does not reactivate
		// a skillImage hidden by an earlier call.
		if (card.skill_type != string.Empty) {
			if (skillImage != null)
				skillImage.sprite = Resources.Load<Sprite> ("SkillIcons/" + card.skill_type);
			if (healingText != null)
				healingText.gameObject.SetActive (true);
		} else {
			if (skillImage != null)
				skillImage.gameObject.SetActive (false);
			if (healingText != null)
				healingText.gameObject.SetActive (false);
		}

		// Same level lookup as placeImages: the account's level, else level 1.
		DB.Caccount_cards ac = DB.DAO.account_cards.getBycard_id (card.id);
		DB.Ccard_item_bylevel cardsByLevel = null;

		if (ac != null) {
			cardsByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel (card.id, ac.level);
		} else { 
			cardsByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel (card.id, 1);
		}

		// Zero attack hides the damage icon and attack text, and nothing here shows them again for
		// a later card that has attack.
		if (cardsByLevel.attack == 0) {
			if (damageImage != null)
				damageImage.gameObject.SetActive (false);

			if (attackText != null)
				attackText.gameObject.SetActive (false);
		}

	}
}
