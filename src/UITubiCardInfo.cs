/*
 * Shows a detail screen for the card tied to the current character. FillData looks that card up,
 * fills every image, label and slider through FillTubiCardInfo, and registers a mouse-down handler
 * that closes the skill popup. FillTubiCardInfo reads stats from the account's owned level, or
 * from level 1 when the card is not owned. It also wires the upgrade button, previews the next
 * level's stat increases, and then calls FillSkillIcon, which reads the active state of the same
 * images passed to CardBase.placeImages earlier in the fill. onUpgradeClick refills the screen
 * after a successful upgrade, and CloseScreen refreshes whichever card list screen is active.
 */
#region

using TMPro;
using UnityEngine;
using UnityEngine.UI;

#endregion

public class UITubiCardInfo : UIScreenBase {
    [Header("Tubi Horizontal Scroll")]
    [Header("Tubi Card Info")]
    [SerializeField]
    private Image tubiImage;

    [SerializeField]
    private Image habilityLeftImage;
    [SerializeField]
    private Image habilityCenterImage;
    [SerializeField]
    private Image habilityRightImage;

    [SerializeField]
    private Image habilityBufLeftImage;
    [SerializeField]
    private Image habilityBufCenterImage;
    [SerializeField]
    private Image habilityBufRightImage;

    [SerializeField]
    private Image attackLeftImage;
    [SerializeField]
    private Image attackCenterImage;
    [SerializeField]
    private Image attackRightImage;
    
    [SerializeField]
    private Image levelArrow;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI cardName;
    [SerializeField]
    private TextMeshProUGUI levelText;
    [SerializeField]
    private TextMeshProUGUI elixirText;
    [SerializeField]
    private TextMeshProUGUI healthText;
    [SerializeField]
    private TextMeshProUGUI nextLevelText;
    [SerializeField]
    private TextMeshProUGUI attackText;
    [SerializeField]
    private TextMeshProUGUI actionText;
    [SerializeField]
    private TextMeshProUGUI cardDescriptionTitleText;
    [SerializeField]
    private TextMeshProUGUI descriptionText;
    [SerializeField]
    private TextMeshProUGUI cardHabilityText;

    [SerializeField]
    private Slider levelSlider;

    [Space(10)]
    [SerializeField]
    private Button upgradeButton;

    [SerializeField]
    private TextMeshProUGUI upgradeCostText;

    [SerializeField]
    private TextMeshProUGUI upgradeHealthValue;
    [SerializeField]
    private TextMeshProUGUI upgradeAttackValue;
    [SerializeField]
    private TextMeshProUGUI upgradeActionValue;
    [SerializeField]
    private TextMeshProUGUI upgradeHabilityValue;

    [Header("FX Filled Slider")]
    [SerializeField]
    private Image filledImage;

    [SerializeField]
    private Sprite filledSpriteBlue;

    [SerializeField]
    private Sprite filledSpriteGreen;

    [SerializeField]
    private GameObject attackGo;

    [SerializeField]
    private GameObject habilityGo;

    [SerializeField]
    private GameObject habilityDebufBox;

    [SerializeField]
    private GameObject habilityBufBox;

    [SerializeField]
    private Image skillImage;

    [Header("Info Alert Card")]
    public GameObject infoAlertCard;

    [SerializeField]
    private TextMeshProUGUI infoAlertTitleText;
    [SerializeField]
    private TextMeshProUGUI infoAlertDescriptionText;

    /// <summary>
    /// Shown only for cards with a skill key, because ShowPopupInfo has nothing to display
    /// otherwise.
    /// </summary>
    public GameObject buttonInfo;

    /// <summary>
    /// Card lookup goes through the current character's youtubers_list_id, so the screen always
    /// shows that character's card and not one passed in.
    /// </summary>
    public override void FillData() {
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

        var card = DB.DAO.card_items.getBytubi(DB.DAO.characters.currentChar.youtubers_list_id);
        FillTubiCardInfo(card);
        // The handler is removed before it is added, so calling FillData again does not leave it
        // registered twice.
        InputManager.UnRegisterMouseDown(mouseDown);
        InputManager.RegisterMouseDown(mouseDown);

        if (buttonInfo && !string.IsNullOrEmpty(card.skill_key)) {
          buttonInfo.SetActive(true);
        }
        else {
          buttonInfo.SetActive(false);
        }
    }

    /// <summary>
    /// Hiding the popup here keeps an alert left open on a previous visit from reappearing when the
    /// screen is shown again.
    /// </summary>
    public override void ShowData()
    {      
        gameObject.SetActive(true);
        HidePopupInfo();
    }

    /// <summary>
    /// Fills the whole screen for one card; the upgrade click handler calls it again to redraw
    /// after a level change.
    /// </summary>
    private void FillTubiCardInfo(DB.Ccard_items card) {
      tubiImage.sprite = DB.DAO.card_items.GetSprite(card);
      // Listeners are cleared because this method adds one on every fill, including refills after
      // an upgrade; without this, one click would run onUpgradeClick several times.
      upgradeButton.onClick.RemoveAllListeners();

      // The quality string must name a cardquality member exactly, or Enum.Parse throws; the four
      // cases differ only in the pathquality they pass.
      switch ((TubiEnums.cardquality)System.Enum.Parse(typeof(TubiEnums.cardquality), card.quality)) {
        case TubiEnums.cardquality.common:
          CardBase.placeImages(TubiEnums.pathquality.Common, card, null,
            habilityBufCenterImage,
            habilityBufLeftImage,
            attackLeftImage,
            attackRightImage,
            habilityBufRightImage,
            attackCenterImage,
            habilityLeftImage,
            habilityCenterImage,
            habilityRightImage);
          break;
        case TubiEnums.cardquality.rare:
          CardBase.placeImages(TubiEnums.pathquality.Rare, card, null,
            habilityBufCenterImage,
            habilityBufLeftImage,
            attackLeftImage,
            attackRightImage,
            habilityBufRightImage,
            attackCenterImage,
            habilityLeftImage,
            habilityCenterImage,
            habilityRightImage);
          break;
        case TubiEnums.cardquality.epic:
          CardBase.placeImages(TubiEnums.pathquality.Epic, card, null,
            habilityBufCenterImage,
            habilityBufLeftImage,
            attackLeftImage,
            attackRightImage,
            habilityBufRightImage,
            attackCenterImage, 
            habilityLeftImage, 
            habilityCenterImage, 
            habilityRightImage);
          break;
      case TubiEnums.cardquality.legendary:
          CardBase.placeImages(TubiEnums.pathquality.Legendary, card, null,
            habilityBufCenterImage,
            habilityBufLeftImage,
            attackLeftImage,
            attackRightImage,
            habilityBufRightImage,
            attackCenterImage,
            habilityLeftImage,
            habilityCenterImage,
            habilityRightImage);
          break;
      }
      // Null when the account does not own the card; the else branch below then shows level 1
      // stats with no level.
      var cardLevel = DB.DAO.account_cards.getBycard_id(card.id);
      DB.Ccard_progress progress = null;
      DB.Ccard_item_bylevel cardLevelDB = null;

      if (!string.IsNullOrEmpty(card.skill_key)) {
        cardDescriptionTitleText.text = LocaleManager.getLiteral(card.skill_key + "_title");
      }
      else {
        cardDescriptionTitleText.text = string.Empty;
      }

      if (cardLevel != null) {
        // Progress row for the current level and quality, giving the amount needed and the money
        // cost; null means no row exists for that level.
        progress = DB.DAO.card_progress.getBylevelAndQuality(cardLevel.level, card.quality);

        // With no progress row, the text shows the bare amount and the bar is drawn full, 100 of
        // 100.
        if (progress == null) {
            nextLevelText.text = string.Empty + cardLevel.amount;
            levelArrow.enabled = false;
            levelSlider.minValue = 0;
            levelSlider.maxValue = 100;
            levelSlider.value = 100;
        }
        else {
          // Example: amount 7 of 10 shows "7/10", a blue bar at 70% and no arrow; amount 12 of 10
          // shows "12/10", a green bar and the arrow, and the slider clamps the value to its
          // maximum of 10.
          nextLevelText.text = cardLevel.amount + "/" + progress.amount;

          if (cardLevel.amount >= progress.amount) {
            levelArrow.enabled = true;
            filledImage.sprite = filledSpriteGreen;
          }
          else {
            levelArrow.enabled = false;
            filledImage.material = null;
            filledImage.sprite = filledSpriteBlue;
          }

          levelSlider.minValue = 0;
          levelSlider.maxValue = progress.amount;
          levelSlider.value = cardLevel.amount;
        }

        // Added only for owned cards, so an unowned card's button has no listener after the clear
        // above.
        upgradeButton.onClick.AddListener(delegate {
          onUpgradeClick(card);
        });

        cardLevelDB = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, cardLevel.level);
        Debug.Log("vamos a rellenar los valores: elixir:" + cardLevelDB.elixir_cost.ToString() 
        + " vida:" + cardLevelDB.health);
        attackText.text = Mathf.Floor((float)cardLevelDB.attack).ToString();

        // When action is zero, only the action label is blanked; the health label is always
        // filled.
        if (cardLevelDB.action != 0) {
          actionText.text = Mathf.Floor((float)cardLevelDB.action).ToString();
          healthText.text = Mathf.Floor((float)cardLevelDB.health).ToString();
                }
                else {
          actionText.text = string.Empty;
          healthText.text = Mathf.Floor((float)cardLevelDB.health).ToString();
                }

        // Unlike the unowned branch, this sets the skill value text even when action is zero.
        cardHabilityText.text = Mathf.Floor((float)cardLevelDB.action).ToString();
        // The localized description receives the action value under the name "value".
        descriptionText.text = LocaleManager.getLiteral(card.desc_key, "value", cardLevelDB.action.ToString());
        levelText.text = LocaleManager.getLiteral("_ui_level", "level", cardLevel.level.ToString());
        elixirText.text = cardLevelDB.elixir_cost.ToString();
            }
      else {
        // Unowned card: stats come from level 1, the level shows "-", and the bar and arrow are
        // cleared.
        nextLevelText.text = string.Empty;
        nextLevelText.text = string.Empty;
        cardLevelDB = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
        attackText.text = Mathf.Floor((float)cardLevelDB.attack).ToString();

        if (cardLevelDB.action != 0) {
          actionText.text = Mathf.Floor((float)cardLevelDB.action).ToString();
          cardHabilityText.text = Mathf.Floor((float)cardLevelDB.action).ToString();
        }
        else {
          actionText.text = string.Empty; 
          cardHabilityText.text = string.Empty;
        }

        healthText.text = Mathf.Floor((float)cardLevelDB.health).ToString();
        elixirText.text = cardLevelDB.elixir_cost.ToString();
        levelText.text = LocaleManager.getLiteral("_ui_level", "level", "-");

        levelArrow.enabled = false;
        levelSlider.value = 0;
        descriptionText.text = LocaleManager.getLiteral(card.desc_key, "value", cardLevelDB.action.ToString());
      }

      cardName.text = LocaleManager.getLiteral(card._key);

      // The upgrade button and stat preview appear only when canUpgradeCard allows it; otherwise
      // every preview label is hidden below.
      if (DB.DAO.card_items.canUpgradeCard(card)) {
        levelArrow.gameObject.SetActive(true);
        upgradeButton.gameObject.SetActive(true);

        // Cost text is set only when a progress row exists.
        if (progress != null) {
          upgradeCostText.text = LocaleManager.formatNumber((long)progress.money);
          GM.TextColor(DB.DAO.accounts.userAccount.money, progress.money, upgradeCostText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
        }

        // Next level is the owned level plus one, or level 1 for an unowned card.
        DB.Ccard_item_bylevel card_item_bylevel_nextleve = null;

        if (cardLevel != null) {
          card_item_bylevel_nextleve = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, (cardLevel.level + 1));
        }
        else {
          card_item_bylevel_nextleve = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
        }

        // Example: owned level 3 with health 500 and level 4 with health 550 gives "+50". For an
        // unowned card both rows are level 1, so every difference is 0 and all preview labels are
        // hidden.
        int upgradeAction = card_item_bylevel_nextleve.action - cardLevelDB.action;
        int upgradeAttack = card_item_bylevel_nextleve.attack - cardLevelDB.attack;
        int upgradeHealth = card_item_bylevel_nextleve.health - cardLevelDB.health;

        upgradeHealthValue.text = "+" + upgradeHealth;
        upgradeAttackValue.text = "+" + upgradeAttack;
        upgradeActionValue.text = "+" + upgradeAction;
        // The skill preview uses the same action difference as the action preview.
        upgradeHabilityValue.text = "+" + upgradeAction;


        // Only increases above zero are shown; a zero or negative difference hides the label.
        if (upgradeHealth > 0)
          upgradeHealthValue.gameObject.SetActive(true);
        else
          upgradeHealthValue.gameObject.SetActive(false);

        if (upgradeAttack > 0)
          upgradeAttackValue.gameObject.SetActive(true);
        else
          upgradeAttackValue.gameObject.SetActive(false);

        if (upgradeAction > 0)
          upgradeActionValue.gameObject.SetActive(true);
        else
          upgradeActionValue.gameObject.SetActive(false);

        if (upgradeAction > 0)
          upgradeHabilityValue.gameObject.SetActive(true);
        else
          upgradeHabilityValue.gameObject.SetActive(false);

      }
      else {
        levelArrow.gameObject.SetActive(false);
        upgradeButton.gameObject.SetActive(false);
        upgradeHealthValue.gameObject.SetActive(false);
        upgradeAttackValue.gameObject.SetActive(false);
        upgradeActionValue.gameObject.SetActive(false);
        upgradeHabilityValue.gameObject.SetActive(false);
      }

      // Called after the images were passed to CardBase.placeImages, because FillSkillIcon decides
      // box visibility from those images' active state.
      FillSkillIcon(card);

      // An open popup is refreshed so its text matches the card after a refill.
      if (infoAlertCard.activeSelf) {
        infoAlertTitleText.text = LocaleManager.getLiteral(card.skill_key + "_title");
        infoAlertDescriptionText.text = LocaleManager.getLiteral(card.skill_key);
      }
    }

    /// <summary>
    /// On a failed upgrade nothing changes. On success, the upgrade screen gets the card id before
    /// it is shown, and this screen is refilled so level, bar and cost reflect the new level.
    /// </summary>
    private void onUpgradeClick(DB.Ccard_items card) {
      if (DB.DAO.card_items.upgradeCard(card)) {
        GM.Get().GetGUI(TubiEnums.GUIType.CARDUPGRADE).screen.GetComponent<UICardUpgrade>().setCardId(card.id);
        GM.Get().ShowGUI(TubiEnums.GUIType.CARDUPGRADE);
        FillTubiCardInfo(card);
      }
    }

    /// <summary>
    /// Refreshes the card manager when it is active and enabled, otherwise the deck selector's
    /// UICardsManager component, before the base close runs.
    /// </summary>
    public override void CloseScreen()
    {
      GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
      if (GM.Get().GetGUI(TubiEnums.GUIType.CARDMANAGER).isActiveAndEnabled) {
        GM.Get().GetGUI(TubiEnums.GUIType.CARDMANAGER).screen.GetComponent<UICardsManager>().refresh();
      }
      else {
        GM.Get().GetGUI(TubiEnums.GUIType.DECKSELECTOR).screen.GetComponent<UICardsManager>().refresh();
      }
      base.CloseScreen();
    }

    private void FillSkillIcon(DB.Ccard_items card) {
      Debug.Log("OSKAR:  "+card.name + " " + card.skill_type);
      // The skill box starts hidden and is shown only when the card has a skill type, with its
      // icon loaded from Resources under SkillIcons.
      habilityGo.gameObject.SetActive(false);

      if (card.skill_type != string.Empty) {
        cardHabilityText.gameObject.SetActive(true);
        habilityGo.gameObject.SetActive(true);
        skillImage.sprite = Resources.Load<Sprite>("SkillIcons/" + card.skill_type);
      }
      var cardLevel = DB.DAO.account_cards.getBycard_id(card.id);
      DB.Ccard_item_bylevel cardLevelDB = null;

      if (cardLevel != null) {
        cardLevelDB = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, cardLevel.level);
      }
      else {
        cardLevelDB = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
      }

      // Each box starts hidden and is shown if any of its images are active; the buff box checks
      // only the left and right buff images.
      habilityBufBox.SetActive(false);
      habilityDebufBox.SetActive(false);
      attackGo.SetActive(false);

      if (habilityBufLeftImage.gameObject.activeSelf || habilityBufRightImage.gameObject.activeSelf) {
        habilityBufBox.SetActive(true);
      }

      if (attackLeftImage.gameObject.activeSelf || attackCenterImage.gameObject.activeSelf || attackRightImage.gameObject.activeSelf) {
        attackGo.SetActive(true);
      }

      // The debuff box is also shown when the level's action is nonzero, even if none of its
      // images are active.
      if (habilityLeftImage.gameObject.activeSelf || habilityRightImage.gameObject.activeSelf || habilityCenterImage.gameObject.activeSelf || cardLevelDB.action != 0) {
        habilityDebufBox.SetActive(true);
      }
    }


    /// <summary>
    /// Any mouse-down, with any button and at any position, closes the skill popup.
    /// </summary>
    public void mouseDown(int button, Vector3 pos) {
      HidePopupInfo();
    }

    /// <summary>
    /// Looks the card up again from the current character and shows the alert only when the card
    /// has a skill key.
    /// </summary>
    public void ShowPopupInfo() {
      HidePopupInfo();
      var card = DB.DAO.card_items.getBytubi(DB.DAO.characters.currentChar.youtubers_list_id);
      if (infoAlertCard && !string.IsNullOrEmpty(card.skill_key)) {
        infoAlertTitleText.text = LocaleManager.getLiteral(card.skill_key + "_title");
        infoAlertDescriptionText.text = LocaleManager.getLiteral(card.skill_key);
        infoAlertCard.SetActive(true);
      }
    }

    public void HidePopupInfo() {
      if (infoAlertCard) {
        infoAlertCard.SetActive(false);
      }
    }
  }
