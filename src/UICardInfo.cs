/*
 * Shows the details of one card chosen with setCardId, which must be called before FillData
 * because every lookup keys on cardid. refreshdata reads the card definition, the player's copy of
 * it and the stats row for the owned level, or level 1 when the card is not owned. It fills texts,
 * frame sprite, quality colour and the icon images placed by CardBase.placeImages. Owned cards get
 * a progress slider and, when allowed, an upgrade button with stat gains; unowned cards are greyed
 * out. A successful upgrade opens the upgrade screen, refreshes this one and sets has_changed, so
 * CloseScreen refreshes the card list behind it. Any mouse press hides the skill info popup.
 */
using UnityEngine;
using DB;
using TubiEnums;
using UnityEngine.UI;
using System.Security.Cryptography;
using System;

public class UICardInfo : UIScreenBase
{

    [Header ("Card Info")]
    [SerializeField] TMPro.TextMeshProUGUI cardNameText;
    [SerializeField] TMPro.TextMeshProUGUI cardLevelText;
    [SerializeField] TMPro.TextMeshProUGUI cardQualityText;
    [SerializeField] TMPro.TextMeshProUGUI cardTypeText;
    [SerializeField] TMPro.TextMeshProUGUI cardCostText;
    [SerializeField] TMPro.TextMeshProUGUI cardHealthText;
    [SerializeField] TMPro.TextMeshProUGUI cardSliderLevelText;
    [SerializeField] TMPro.TextMeshProUGUI cardDescriptionTitleText;
    [SerializeField] TMPro.TextMeshProUGUI cardDescriptionText;
    [SerializeField] TMPro.TextMeshProUGUI cardHabilityText;
    [SerializeField] TMPro.TextMeshProUGUI cardAttackText;
    [SerializeField] TMPro.TextMeshProUGUI cardActionText;
    [SerializeField] TMPro.TextMeshProUGUI cardUpgradeCostText;

    [Space (10)]
    [SerializeField] Image cardImage;
    [SerializeField] Image cardMarcoImage;
    [SerializeField] Image cardArrowLevelImage;

    [SerializeField] Image attackLeftImage;
    [SerializeField] Image attackCenterImage;
    [SerializeField] Image attackRightImage;

    [SerializeField] Image habilityLeftImage;
    [SerializeField] Image habilityCenterImage;
    [SerializeField] Image habilityRightImage;

    [SerializeField] Image habilityBufLeftImage;
    [SerializeField] Image habilityBufCenterImage;
    [SerializeField] Image habilityBufRightImage;
    [Space (10)]
    [SerializeField] Slider cardNextLevelSlider;
    [Space (10)]
	[SerializeField] Button cardUpgradeButton;
    [SerializeField] TMPro.TextMeshProUGUI upgradeHealthValue;
    [SerializeField] TMPro.TextMeshProUGUI upgradeAttackValue;
    [SerializeField] TMPro.TextMeshProUGUI upgradeActionValue;
    [SerializeField] TMPro.TextMeshProUGUI upgradeHabilityValue;

	[Space (10)]
	[SerializeField] Sprite commonQualitySprite, rareQualitySprite, epicQualitySprite, legendaryQualitySprite, tubiQualitySprite;
    [SerializeField] Material greyScaleMaterial;

    //FILLED SLIDER
    [Header ("FX Filled Slider")]
    [SerializeField] Image filledImage;
    [SerializeField] Sprite filledSpriteBlue;
    [SerializeField] Sprite filledSpriteGreen;
    [SerializeField] Sprite filledSpriteYellow;

    [SerializeField] GameObject attackGo;
    [SerializeField] GameObject habilityGo;
    [SerializeField] GameObject habilityDebufBox;
    [SerializeField] GameObject habilityBufBox;
    [SerializeField] Image skillImage;

    //TEXT COLOR QUALITY
    [SerializeField] Color32 commonColor;
    [SerializeField] Color32 rareColor;
    [SerializeField] Color32 epicColor;
    [SerializeField] Color32 legendaryColor;

    //INFO ALERT CARD
    [Header ("Info Alert Card")]
    public GameObject infoAlertCard;
    [SerializeField] TMPro.TextMeshProUGUI infoAlertTitleText;
    [SerializeField] TMPro.TextMeshProUGUI infoAlertDescriptionText;
    public GameObject buttonInfo;

    /// <summary>
    /// Card id set by setCardId; refreshdata, FillData and ShowPopupInfo all look the card up with
    /// it.
    /// </summary>
    int cardid;
    /// <summary>
    /// Set after a successful upgrade and reset in FillData; CloseScreen refreshes the underlying
    /// card screen only when it is true.
    /// </summary>
    bool has_changed;
    public override void FillData()
    {
        SoundManager.playSound("Popup_in", 0f);

        has_changed = false;

		GM.Get ().ShowGUI (GUIType.HUD);

        refreshdata();

        // Unregistering first keeps a reopened screen from registering mouseDown twice.
        InputManager.UnRegisterMouseDown(mouseDown);
        InputManager.RegisterMouseDown(mouseDown);

        DB.Ccard_items card = DAO.card_items.getByid(cardid);

        // The info button appears only when it is assigned and the card has a skill key.
        if (buttonInfo && !string.IsNullOrEmpty(card.skill_key)) {
            buttonInfo.SetActive (true);
        }else{
            buttonInfo.SetActive (false);
        }
    }

    public override void ShowData() 
    {
        HidePopupInfo();
    }

    public void setCardId(int id)
    {
        cardid = id;
    }

    public void refreshdata()
    {
        Ccard_items ci = DAO.card_items.getByid(cardid);
        Caccount_cards ac = DAO.account_cards.getBycard_id(cardid);
        // Stats come from the owned level, or from level 1 when the player has no copy.
        Ccard_item_bylevel cibl = null;
        if(ac == null)
            cibl = DAO.card_item_bylevel.getBycard_idAndLevel(ci.id, 1);
        else            
            cibl = DAO.card_item_bylevel.getBycard_idAndLevel(ci.id, ac.level);
        cardNameText.text = LocaleManager.getLiteral(ci._key);
        // Keys are built from the lowercased quality, e.g. quality "Rare" gives
        // "_ui_card_quality_rare".
        cardQualityText.text = LocaleManager.getLiteral("_ui_card_quality_" + ci.quality.ToLower());
        cardTypeText.text = LocaleManager.getLiteral("_uI_card_type_" + ci.type.ToLower());
        cardCostText.text = cibl.elixir_cost.ToString();
        
        if (!string.IsNullOrEmpty(ci.skill_key)) {
            cardDescriptionTitleText.text = LocaleManager.getLiteral(ci.skill_key + "_title");
        }else{
            cardDescriptionTitleText.text = string.Empty;
        }

        // The description literal receives cibl.action under the name "value".
        cardDescriptionText.text = LocaleManager.getLiteral(ci.desc_key,"value",cibl.action.ToString());

        cardImage.sprite = DAO.card_items.GetSprite(ci);
        // Cleared so the greyscale material from an unowned card does not carry over; only the
        // unowned branch sets it again.
        cardImage.material = null;
        // Cleared on each refresh; the owned branch adds one handler back, so an upgrade never
        // fires twice.
        cardUpgradeButton.onClick.RemoveAllListeners();

        //SET COLOR QUALITY
        switch ((cardquality)System.Enum.Parse(typeof(cardquality), ci.quality)) {
        // All four cases pass the same images and differ only in the pathquality value, frame
        // sprite and colour.
        case cardquality.common:
            CardBase.placeImages (pathquality.Common, 
                ci, 
                null,
                habilityBufCenterImage,
                habilityBufLeftImage,
                attackLeftImage,
                attackRightImage,
                habilityBufRightImage,
                attackCenterImage,
                habilityLeftImage,
                habilityCenterImage,
                habilityRightImage
            );
            cardMarcoImage.sprite = commonQualitySprite;
            cardQualityText.color = commonColor;
            break;
        case cardquality.rare:
            CardBase.placeImages (pathquality.Rare, 
                ci, 
                null,
                habilityBufCenterImage,
                habilityBufLeftImage,
                attackLeftImage,
                attackRightImage,
                habilityBufRightImage,
                attackCenterImage,
                habilityLeftImage,
                habilityCenterImage,
                habilityRightImage
            );
            cardMarcoImage.sprite = rareQualitySprite;
            cardQualityText.color = rareColor;
            break;
        case cardquality.epic:
            CardBase.placeImages (pathquality.Epic, 
                ci, 
                null,
                habilityBufCenterImage,
                habilityBufLeftImage,
                attackLeftImage,
                attackRightImage,
                habilityBufRightImage,
                attackCenterImage,
                habilityLeftImage,
                habilityCenterImage,
                habilityRightImage
            );
            cardMarcoImage.sprite = epicQualitySprite;
            cardQualityText.color = epicColor;
            break;
        case cardquality.legendary:
            CardBase.placeImages (pathquality.Legendary, 
                ci, 
                null,
                habilityBufCenterImage,
                habilityBufLeftImage,
                attackLeftImage,
                attackRightImage,
                habilityBufRightImage,
                attackCenterImage,
                habilityLeftImage,
                habilityCenterImage,
                habilityRightImage
            );
            cardMarcoImage.sprite = legendaryQualitySprite;
            cardQualityText.color = legendaryColor;
            break;
        }

        if (ac != null)
        {               
            // Stats are shown as whole numbers via Mathf.Floor.
            cardAttackText.text = Mathf.Floor(cibl.attack).ToString();
            cardHealthText.text = Mathf.Floor(cibl.health).ToString();

            // A zero action blanks both the action and ability numbers.
            if (cibl.action != 0) {
                cardActionText.text = Mathf.Floor(cibl.action).ToString();
                cardHabilityText.text = Mathf.Floor(cibl.action).ToString();
            }else{
                cardActionText.text = string.Empty;
                cardHabilityText.text = string.Empty;
            }

            cardLevelText.text = LocaleManager.getLiteral("_ui_level", "level", ac.level.ToString());

            // The handler captures this card's row, so a click upgrades the card shown at this
            // refresh.
            cardUpgradeButton.onClick.AddListener(() => { onUpgradeClick(ci); });

            // Progress row for the owned level and quality: copies needed (amount), upgrade price
            // (money) and its level.
            Ccard_progress bylevel = DAO.card_progress.getBylevelAndQuality(ac.level, ci.quality);
            
            cardNextLevelSlider.minValue = 0;
            // Example: owning 7 copies with 10 needed gives a slider at 7 of 10 and the text
            // "7/10".
            cardNextLevelSlider.maxValue = bylevel.amount;
            cardNextLevelSlider.value = ac.amount;
            cardSliderLevelText.text = ac.amount + "/" + bylevel.amount;
            
            if (ac.amount <= bylevel.amount)
            {
                cardArrowLevelImage.enabled = true;
            }

            // The upgrade path needs canUpgradeCard and a level below the card's maximum.
            if (DAO.card_items.canUpgradeCard(ci) && DAO.card_items.getMaxCardLevel(ci) != bylevel.level) 
            {
                cardArrowLevelImage.gameObject.SetActive(true);
                filledImage.sprite = filledSpriteGreen;
                cardUpgradeButton.gameObject.SetActive(true);
                cardUpgradeCostText.text = LocaleManager.formatNumber( bylevel.money);			
                GM.TextColor(DAO.accounts.userAccount.money,bylevel.money,cardUpgradeCostText,TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);

                int increment = DAO.card_items.getUpgradeIncrement(ci);
                // Next level's stats; if it is missing every increment stays 0 and all four gain
                // labels are hidden.
                Ccard_item_bylevel ob  = DAO.card_item_bylevel.getBycard_idAndLevel(ci.id,ac.level + 1);

                int incrementHability = 0, incrementAttack = 0, incrementHealth = 0;
                if(ob != null)
                {
                    // Example: attack 50 now and 55 next gives "+5"; a gain of zero or less hides
                    // that label.
                    incrementHability = ob.action - cibl.action;
                    incrementAttack = ob.attack - cibl.attack;
                    incrementHealth = ob.health - cibl.health;
                }

                upgradeHealthValue.text = "+" + incrementHealth;
                upgradeAttackValue.text = "+" + incrementAttack;
                upgradeActionValue.text = "+" + incrementHability;
                // The action and ability labels both show the action gain.
                upgradeHabilityValue.text = "+" + incrementHability;

                if(incrementHability > 0)
                    upgradeHabilityValue.gameObject.SetActive(true);
                else
                    upgradeHabilityValue.gameObject.SetActive(false);
                
                if(incrementHability > 0)
                    upgradeActionValue.gameObject.SetActive(true);
                else
                    upgradeActionValue.gameObject.SetActive(false);

                if(incrementAttack > 0)
                    upgradeAttackValue.gameObject.SetActive(true);
                else
                    upgradeAttackValue.gameObject.SetActive(false);

                if(incrementHealth > 0)
                    upgradeHealthValue.gameObject.SetActive(true);
                else
                    upgradeHealthValue.gameObject.SetActive(false);
            
            }else{
                // At the maximum level the slider is drawn full (1 of 1) in yellow, the count text
                // is blank and the level reads as max; below it, a blue bar means no upgrade is
                // available yet.
                if(DAO.card_items.getMaxCardLevel(ci) == bylevel.level){
                    filledImage.sprite = filledSpriteYellow;
                    cardNextLevelSlider.minValue = 0;
                    cardNextLevelSlider.maxValue = 1;
                    cardNextLevelSlider.value = 1;
                    cardSliderLevelText.text = string.Empty;
                    cardLevelText.text = LocaleManager.getLiteral("_ui_level_max");
                }else{
			        filledImage.sprite = filledSpriteBlue;
                }    
                cardArrowLevelImage.gameObject.SetActive(false);
                filledImage.material = null;
	            cardUpgradeButton.gameObject.SetActive(false);
                upgradeHealthValue.gameObject.SetActive(false);
                upgradeAttackValue.gameObject.SetActive(false);
                upgradeActionValue.gameObject.SetActive(false);
                upgradeHabilityValue.gameObject.SetActive(false);
            }
        }
        else
        {
            // Unowned cards show the level 1 stats without flooring, an empty 0/0 slider, no
            // upgrade controls and a greyscale image.
            cardLevelText.text = "0";
            var bylevel = DAO.card_item_bylevel.getBycard_idAndLevel(ci.id, 1);
            
            cardAttackText.text = bylevel.attack.ToString();
            cardHealthText.text = bylevel.health.ToString();

            if (bylevel.action != 0) {
                cardActionText.text = bylevel.action.ToString();
                cardHabilityText.text = bylevel.action.ToString();
            }else{
                cardActionText.text = string.Empty;
                cardHabilityText.text = string.Empty;
            }
            cardLevelText.text = LocaleManager.getLiteral("_card_not_found");
            cardNextLevelSlider.minValue = 0;
            cardNextLevelSlider.maxValue = 0;
            cardNextLevelSlider.value = 0;
            cardSliderLevelText.text = "0/0";
            cardArrowLevelImage.gameObject.SetActive(false);
			cardUpgradeButton.gameObject.SetActive(false);
            upgradeHealthValue.gameObject.SetActive(false);
            upgradeAttackValue.gameObject.SetActive(false);
            upgradeActionValue.gameObject.SetActive(false);
            upgradeHabilityValue.gameObject.SetActive(false);
            cardImage.material = greyScaleMaterial;
        }
        // Runs after placeImages because it reads which icon images that call left active.
        FillSkillIcon(ci);

        // Only an open popup is refreshed, so its text follows the current card level.
        if (infoAlertCard.activeSelf) {
            infoAlertTitleText.text = LocaleManager.getLiteral(ci.skill_key + "_title");
            infoAlertDescriptionText.text = LocaleManager.getLiteral(ci.skill_key);
        }
    }

    void onUpgradeClick(Ccard_items card)
    {
        // Only a successful upgrade opens the upgrade screen for this card, refreshes this view to
        // the new level and marks the change.
        if(DAO.card_items.upgradeCard(card))
        {
            GM.Get().GetGUI(TubiEnums.GUIType.CARDUPGRADE).screen.GetComponent<UICardUpgrade>().setCardId(card.id);
            GM.Get().ShowGUI(TubiEnums.GUIType.CARDUPGRADE);
            refreshdata();
            has_changed = true;
        }
    }


    public override void CloseScreen()
    {
		// Hides the HUD shown in FillData.
		GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        if(has_changed)
        {
            // The card manager is refreshed when it is active; otherwise the deck selector is
            // refreshed, and both are expected to carry a UICardsManager.
            if(GM.Get().GetGUI(TubiEnums.GUIType.CARDMANAGER).isActiveAndEnabled)
            {
                 GM.Get().GetGUI(TubiEnums.GUIType.CARDMANAGER).screen.GetComponent<UICardsManager>().refresh();
            } else {
                GM.Get().GetGUI(TubiEnums.GUIType.DECKSELECTOR).screen.GetComponent<UICardsManager>().refresh();
            }
        }
        CloseScreen(false);
    }

    void FillSkillIcon(Ccard_items card)
    {
        habilityGo.gameObject.SetActive(false);

        // A non-empty skill type shows the ability group and loads its icon from Resources at
        // "SkillIcons/" plus the type.
        if (card.skill_type != string.Empty) {
            cardActionText.gameObject.SetActive(true);
            habilityGo.gameObject.SetActive(true);
            skillImage.sprite = Resources.Load<Sprite>("SkillIcons/" + card.skill_type);
        }

        // Same level choice as refreshdata: the owned level, or 1 when not owned.
        Caccount_cards ac = DAO.account_cards.getBycard_id(card.id);
        Ccard_item_bylevel cibl = null;
        if(ac != null)
            cibl = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, ac.level);
        else
            cibl = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);

        //hide all
        habilityBufBox.SetActive(false);
        habilityDebufBox.SetActive(false);
        attackGo.SetActive(false);

        // Only the left and right buff images are checked to show the buff box.
        if (habilityBufLeftImage.gameObject.activeSelf ||
            habilityBufRightImage.gameObject.activeSelf) {
            habilityBufBox.SetActive(true);
        }

        if (attackLeftImage.gameObject.activeSelf ||
            attackCenterImage.gameObject.activeSelf ||
            attackRightImage.gameObject.activeSelf) {
            attackGo.SetActive(true);
        }

        // The debuff box also shows when the level's action is non-zero, even with no icons
        // active.
        if (habilityLeftImage.gameObject.activeSelf ||
            habilityRightImage.gameObject.activeSelf ||
            habilityCenterImage.gameObject.activeSelf || cibl.action != 0) {
            habilityDebufBox.SetActive(true);
        }
    }

    /// <summary>
    /// Any mouse button press closes the skill popup.
    /// </summary>
    public void mouseDown(int button, Vector3 pos)
    {
        HidePopupInfo();
    }

    public void ShowPopupInfo()
    {
        // Hides first, so the popup stays closed when the card has no skill key.
        HidePopupInfo();

        DB.Ccard_items card = DB.DAO.card_items.getByid(cardid);

        // Fills and opens the popup only when it is assigned and the card has a skill key.
        if (infoAlertCard && !string.IsNullOrEmpty(card.skill_key)) {
            infoAlertTitleText.text = LocaleManager.getLiteral(card.skill_key + "_title");
            infoAlertDescriptionText.text = LocaleManager.getLiteral(card.skill_key);
            infoAlertCard.SetActive(true);
        }
    }

    public void HidePopupInfo()
    {
        if (infoAlertCard) {
            infoAlertCard.SetActive(false);
        }
    }
}
