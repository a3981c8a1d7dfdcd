/*
 * Drives one offer box in the store's sale list: slots 0–2 show card offers and slots 3–5 show
 * material offers, both read from the owning UIStore's slot arrays. Init runs first: it stores the
 * store, locks material boxes the player's level cannot reach yet, and otherwise calls FillData.
 * FillData sorts the slot into one of four states: priced, free, already bought, or empty. It then
 * fills either the card or the material visuals for the live or the purchased layout.
 * OpenConfirmation later reuses those filled sprites and texts to open the sale alert. The alert
 * calls RefreshOffer back once a purchase or a request for new offers completes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using DB;


public class UIStoreSalesBox : MonoBehaviour
{
    #region Attributos

    [Header("Common info")]
    public Button confirmButton;
    public Image backgroundImage;
    public GameObject unlockGo;
    public GameObject lockGo;
    public GameObject purchasedGo;
    public GameObject buttonPrice;
    public GameObject buttonFree;
    public TextMeshProUGUI lockLevelText;

    public Slider quantitySlider;
    public TextMeshProUGUI quantityText;
    public TextMeshProUGUI quantitySliderText;
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI qualityText;
    public TextMeshProUGUI priceText;
    public Image softImage;
    public Image hardImage;

    /// <summary>
    /// Slot index for this box. Values 0–2 index store.slots_offer_card directly, and values 3–5
    /// index store.slots_offer_material after subtracting 3. Any other value selects no FillData
    /// case and leaves the box unfilled.
    /// </summary>
    public int id_box;
    public Sprite bgCommonSprite;
    public Sprite bgRareSprite;
    public Sprite bgEpicSprite;
    /// <summary>
    /// Legendary cards and cards with tubi set both use bgExclusiveSprite and exclusiveColor. No
    /// separate legendary background or color exists.
    /// </summary>
    public Sprite bgExclusiveSprite;

    public Color32 commonColor;
    public Color32 rareColor;
    public Color32 epicColor;
    public Color32 exclusiveColor;

    [Header("Purchased info")]
    public GameObject cardGoPurchased;
    public TextMeshProUGUI nameTextPurchased;
    public TextMeshProUGUI quantityTextPurchased;
    public Image cardImagePurchased;
    public Image frameImagePurchased;
    public Image glowImagePurchased;

    [Header("")]
    public GameObject materialGoPurchased;
    public Image materialImagePurchased;

    [Header("Card Info")]
    public GameObject cardGo;
    public Image cardImage;
    public Image frameImage;
    public Image glowImage;

    /// <summary>
    /// Frame sprites for the card quality tiers. Materials get no frame and only swap
    /// backgroundImage.
    /// </summary>
    public Sprite commonQualitySprite;
    public Sprite rareQualitySprite;
    public Sprite epicQualitySprite;
    public Sprite legendaryQualitySprite;
    public Sprite exclusiveQualitySprite;
    /// <summary>
    /// Shown only when the offered card has no entry in the player's card inventory, in place of
    /// the progress slider.
    /// </summary>
    public GameObject newItemText;

    [Header("Material Info")]
    public GameObject materialGo;
    public Image materialImage;

    [Header("FX Filled Slider")]
    [SerializeField]
    private Image filledImage;
    [SerializeField]
    private Sprite filledSpriteBlue;
    [SerializeField]
    private Sprite filledSpriteGreen;

    /// <summary>
    /// Owning store, set by Init. Its slot arrays are read again on every FillData and
    /// OpenConfirmation call, so they must still be populated when the button is pressed.
    /// </summary>
    private UIStore store;
    /// <summary>
    /// Offer record whose slotN_comprada flags RefreshOffer sets. It is assigned only when the box
    /// is not locked.
    /// </summary>
    private Coffers _offer;
    /// <summary>
    /// True when the slot is unbought and has both soft and hard prices at 0. OpenConfirmation then
    /// skips the funds check and the confirmation screen.
    /// </summary>
    private bool freeOffer;
    #endregion

    #region Metodos
    /// <summary>
    /// Entry point for each refresh of the box. The current level is compared only against a
    /// material's required level. Card boxes keep material_id at -1, so they are never locked.
    /// </summary>
    public void Init(UIStore _store, Coffers offer, int current_level)
    {
        store = _store;

        int material_id = -1;

        // Material boxes map id_box 3, 4 and 5 onto material slots 0, 1 and 2.
        if(id_box > 2)
        {
            material_id = store.slots_offer_material[(id_box-3)].material_id;            
        }
               

        freeOffer = false;
        // Example: with a required level of 10 and current_level 8, the box shows the lock layout
        // and the "level needed" text, and its button is disabled. FillData is not called, so
        // price, quantity and item visuals are left as they were.
        if (material_id > 0 && current_level < DB.DAO.material_items.getByid(material_id).level)
        {
            int level_slot = DB.DAO.material_items.getByid(material_id).level;

            unlockGo.SetActive(false);
            lockGo.SetActive(true);
            lockLevelText.text = LocaleManager.getLiteral("_ui_level_needed", "level", LocaleManager.formatNumber(level_slot));
            confirmButton.interactable = false;
        }
        else
        {
            // Only this branch records the offer, so RefreshOffer relies on the box having been
            // unlocked at its last Init.
            _offer = offer;

            unlockGo.SetActive(true);
            lockGo.SetActive(false);           
            FillData(offer);
        }

        //Estado 0 materiales
        if(id_box == 4 || id_box == 5)
        {
            // Runs after the lock check and FillData, so boxes 4 and 5 are filled or locked and
            // then hidden regardless of their state.
            gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Chooses the box state from the slot's item id, its comprada flag (0 = open, 1 = bought) and
    /// its soft and hard prices. The first matching branch wins. A slot with an item id of 0 or
    /// less falls to the empty branch, which hides both the live and purchased layouts. The offer
    /// argument is not read here; all data comes from the store's slot arrays.
    /// </summary>
    private void FillData(Coffers offer)
    {
        int quantity = 0;
        int price = 0;

        switch (id_box)
        {
            //Cartas
            case 0:
            case 1:
            case 2:
                // Priced card offer: the item exists, is not yet bought, and has at least one
                // nonzero price.
                if (store.slots_offer_card[id_box].card_id > 0 && store.slots_offer_card[id_box].comprada == 0 && (store.slots_offer_card[id_box].soft > 0 || store.slots_offer_card[id_box].hard > 0))
                {
                    purchasedGo.SetActive(false);
                    confirmButton.interactable = true;
                    buttonPrice.SetActive(true);
                    buttonFree.SetActive(false);

                    quantity = store.slots_offer_card[id_box].amount;
                    price = 0;

                    // When both prices are set, the soft price is the one displayed.
                    // OpenConfirmation applies the same order, so the icon shown matches the
                    // currency charged.
                    if (store.slots_offer_card[id_box].soft > 0)
                    {
                        price = store.slots_offer_card[id_box].soft;
                        GM.TextColor(DB.DAO.accounts.userAccount.money, price, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
                        softImage.gameObject.SetActive(true);
                        hardImage.gameObject.SetActive(false);
                        
                    }
                    else
                    {
                        price = store.slots_offer_card[id_box].hard;
                        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, price, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
                        softImage.gameObject.SetActive(false);
                        hardImage.gameObject.SetActive(true);
                    }

                    FillCard(DB.DAO.card_items.getByid(store.slots_offer_card[id_box].card_id));
                }
                else if(store.slots_offer_card[id_box].card_id > 0 && store.slots_offer_card[id_box].comprada == 0 && store.slots_offer_card[id_box].soft == 0 && store.slots_offer_card[id_box].hard == 0)
                {
                    // Free card offer: both prices are 0. The free button replaces the price
                    // button, and both currency icons are hidden.
                    freeOffer = true;
                    purchasedGo.SetActive(false);
                    confirmButton.interactable = true;
                    buttonPrice.SetActive(false);
                    buttonFree.SetActive(true);

                    quantity = store.slots_offer_card[id_box].amount;
                    softImage.gameObject.SetActive(false);
                    hardImage.gameObject.SetActive(false);
                    FillCard(DB.DAO.card_items.getByid(store.slots_offer_card[id_box].card_id));
                }
                else if (store.slots_offer_card[id_box].card_id > 0 && store.slots_offer_card[id_box].comprada == 1)
                {
                    // Bought card: the purchased layout replaces unlockGo, and the button is
                    // disabled. quantity and price stay 0 here.
                    purchasedGo.SetActive(true);
                    unlockGo.SetActive(false);
                    confirmButton.interactable = false;
                    quantityTextPurchased.text = LocaleManager.formatNumber(store.slots_offer_card[id_box].amount);

                    FillCardPurchased(DB.DAO.card_items.getByid(store.slots_offer_card[id_box].card_id));
                }
                else
                {
                    // Slot has no card item. Both layouts are hidden and the box cannot be
                    // pressed.
                    purchasedGo.SetActive(false);
                    unlockGo.SetActive(false);
                    confirmButton.interactable = false;
                }

                break;

            //Materiales
            case 3:
            case 4:
            case 5:
                // Same four-state logic as the card case, using the material slot at id_box - 3
                // and the material fill methods.
                if (store.slots_offer_material[id_box-3].material_id > 0 && store.slots_offer_material[id_box-3].comprada == 0 && (store.slots_offer_material[id_box-3].soft > 0 || store.slots_offer_material[id_box-3].hard > 0))
                {
                    purchasedGo.SetActive(false);
                    confirmButton.interactable = true;
                    buttonPrice.SetActive(true);
                    buttonFree.SetActive(false);

                    quantity = store.slots_offer_material[id_box - 3].amount;
                    price = 0;

                    if (store.slots_offer_material[id_box - 3].soft > 0)
                    {
                        price = store.slots_offer_material[id_box - 3].soft;
                        GM.TextColor(DB.DAO.accounts.userAccount.money, price, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
                        softImage.gameObject.SetActive(true);
                        hardImage.gameObject.SetActive(false);
                    }
                    else
                    {
                        price = store.slots_offer_material[id_box - 3].hard;
                        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, price, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
                        softImage.gameObject.SetActive(false);
                        hardImage.gameObject.SetActive(true);
                    }

                    FillMaterial(DB.DAO.material_items.getByid(store.slots_offer_material[id_box - 3].material_id));
                }
                else if (store.slots_offer_material[id_box - 3].material_id > 0 && store.slots_offer_material[id_box - 3].comprada == 0 && store.slots_offer_material[id_box - 3].soft == 0 && store.slots_offer_material[id_box - 3].hard == 0)
                {
                    freeOffer = true;
                    purchasedGo.SetActive(false);
                    confirmButton.interactable = true;
                    buttonPrice.SetActive(false);
                    buttonFree.SetActive(true);

                    quantity = store.slots_offer_material[id_box - 3].amount;
                    softImage.gameObject.SetActive(false);
                    hardImage.gameObject.SetActive(false);
                    FillMaterial(DB.DAO.material_items.getByid(store.slots_offer_material[id_box - 3].material_id));
                }
                else if (store.slots_offer_material[id_box - 3].material_id > 0 && store.slots_offer_material[id_box - 3].comprada == 1)
                {
                    purchasedGo.SetActive(true);
                    unlockGo.SetActive(false);
                    confirmButton.interactable = false;
                    quantityTextPurchased.text = LocaleManager.formatNumber(store.slots_offer_material[id_box - 3].amount);

                    FillMaterialPurchased(DB.DAO.material_items.getByid(store.slots_offer_material[id_box-3].material_id));
                }
                else
                {
                    purchasedGo.SetActive(false);
                    unlockGo.SetActive(false);
                    confirmButton.interactable = false;
                }

                break;
        }

        // Runs for every state. In the bought and empty states, and in the free state's price, the
        // values are still the initial 0, so the texts show a formatted 0.
        quantityText.text = LocaleManager.formatNumber(quantity);
        priceText.text = LocaleManager.formatNumber(price);

    }

    /// <summary>
    /// Fills the live card layout: sprite, localized name, quality styling, and a progress slider
    /// from the player's copy of the card. A null card only logs an error and leaves the previous
    /// visuals in place.
    /// </summary>
    private void FillCard(Ccard_items card)
    {
        if (card != null)
        {
            cardGo.SetActive(true);
            materialGo.SetActive(false);

            cardImage.sprite = DB.DAO.card_items.GetSprite(card);
            nameText.text = LocaleManager.getLiteral(card._key);

            // Enum.Parse is case-sensitive by default and throws if card.quality does not match a
            // cardquality member name. Quality names not listed in the switch below leave the
            // frame, background and colors from the previous fill.
            TubiEnums.cardquality quality = (TubiEnums.cardquality)System.Enum.Parse(typeof(TubiEnums.cardquality), card.quality);

            // tubi != 0 overrides quality styling with the exclusive look. Legendary uses its own
            // frame with the exclusive background and colors.
            if (card.tubi == 0)
            {
                qualityText.text = LocaleManager.getLiteral("_ui_card_quality_" + card.quality.ToLower());

                switch (quality)
                {
                    case TubiEnums.cardquality.common:
                        frameImage.sprite = commonQualitySprite;
                        backgroundImage.sprite = bgCommonSprite;
                        glowImage.color = commonColor;
                        qualityText.color = commonColor;
                        nameText.color = commonColor;
                        break;
                    case TubiEnums.cardquality.rare:
                        frameImage.sprite = rareQualitySprite;
                        backgroundImage.sprite = bgRareSprite;
                        glowImage.color = rareColor;
                        qualityText.color = rareColor;
                        nameText.color = rareColor;
                        break;
                    case TubiEnums.cardquality.epic:
                        frameImage.sprite = epicQualitySprite;
                        backgroundImage.sprite = bgEpicSprite;
                        glowImage.color = epicColor;
                        qualityText.color = epicColor;
                        nameText.color = epicColor;
                        break;
                    case TubiEnums.cardquality.legendary:
                        frameImage.sprite = legendaryQualitySprite;
                        backgroundImage.sprite = bgExclusiveSprite;
                        glowImage.color = exclusiveColor;
                        qualityText.color = exclusiveColor;
                        nameText.color = exclusiveColor;
                        break;
                }
            }
            else
            {
                qualityText.text = LocaleManager.getLiteral("_ui_card_quality_tubi");

                frameImage.sprite = exclusiveQualitySprite;
                backgroundImage.sprite = bgExclusiveSprite;
                glowImage.color = exclusiveColor;
                qualityText.color = exclusiveColor;
                nameText.color = exclusiveColor;
            }

            // Looks the card up in the player's inventory. A hit shows the progress slider, and a
            // miss shows the "new item" marker instead.
            Caccount_cards card_inventory = DB.DAO.account_cards.getBycard_id(card.id);
            if (card_inventory != null)
            {
                quantitySlider.gameObject.SetActive(true);
                newItemText.SetActive(false);

                int quantity_inventory = card_inventory.amount;

                Ccard_progress progress = DB.DAO.card_progress.getBylevelAndQuality(card_inventory.level, card.quality);

                // With no progress row for this level and quality, the slider is pinned full (100
                // of 100) and the text shows only the owned count.
                if (progress == null)
                {
                    quantitySliderText.text = "" + quantity_inventory;
                    quantitySlider.minValue = 0;
                    quantitySlider.maxValue = 100;
                    quantitySlider.value = 100;
                }
                else
                {
                    // Example: owning 7 with a progress amount of 10 gives "7/10", the blue fill,
                    // and a slider range of 0–10 at value 7. Owning 12 gives "12/10" and the green
                    // fill; the slider clamps to its maximum.
                    quantitySliderText.text = quantity_inventory + "/" + progress.amount;

                    if (quantity_inventory >= progress.amount)
                    {
                        filledImage.sprite = filledSpriteGreen;
                    }
                    else
                    {
                        filledImage.material = null;
                        filledImage.sprite = filledSpriteBlue;
                    }

                    quantitySlider.minValue = 0;
                    quantitySlider.maxValue = progress.amount;
                    quantitySlider.value = quantity_inventory;

                }
                
                
            }
            else
            {
                // Card not owned yet. The slider is hidden and its text cleared, so
                // OpenConfirmation later passes an empty slider text.
                quantitySlider.gameObject.SetActive(false);
                newItemText.SetActive(true);
                quantitySliderText.text = "";
            }
        }
        else
        {
            Debug.LogError("Card offer NULL");
        }
    }

    /// <summary>
    /// Fills the purchased layout for a card: sprite, name, frame, glow and name color, using the
    /// same quality mapping as FillCard but with no quality text or progress. It writes the shared
    /// backgroundImage, so the box background follows the bought item too.
    /// </summary>
    private void FillCardPurchased(Ccard_items card)
    {
        if (card != null)
        {
            cardGoPurchased.SetActive(true);
            materialGoPurchased.SetActive(false);

            cardImagePurchased.sprite = DB.DAO.card_items.GetSprite(card);
            nameTextPurchased.text = LocaleManager.getLiteral(card._key);

            TubiEnums.cardquality quality = (TubiEnums.cardquality)System.Enum.Parse(typeof(TubiEnums.cardquality), card.quality);
            if (card.tubi == 0)
            { 
                switch (quality)
                {
                    case TubiEnums.cardquality.common:
                        frameImagePurchased.sprite = commonQualitySprite;
                        backgroundImage.sprite = bgCommonSprite;
                        glowImagePurchased.color = commonColor;
                        nameTextPurchased.color = commonColor;
                        break;
                    case TubiEnums.cardquality.rare:
                        frameImagePurchased.sprite = rareQualitySprite;
                        backgroundImage.sprite = bgRareSprite;
                        glowImagePurchased.color = rareColor;
                        nameTextPurchased.color = rareColor;
                        break;
                    case TubiEnums.cardquality.epic:
                        frameImagePurchased.sprite = epicQualitySprite;
                        backgroundImage.sprite = bgEpicSprite;
                        glowImagePurchased.color = epicColor;
                        nameTextPurchased.color = epicColor;
                        break;
                    case TubiEnums.cardquality.legendary:
                        frameImagePurchased.sprite = legendaryQualitySprite;
                        backgroundImage.sprite = bgExclusiveSprite;
                        glowImagePurchased.color = exclusiveColor;
                        nameTextPurchased.color = exclusiveColor;
                        break;
                }
            }
            else
            {
                frameImagePurchased.sprite = exclusiveQualitySprite;
                backgroundImage.sprite = bgExclusiveSprite;
                glowImagePurchased.color = exclusiveColor;
                nameTextPurchased.color = exclusiveColor;
            }
        }
        else
        {
            Debug.LogError("Card offer Purchased NULL");
        }
    }

    /// <summary>
    /// Fills the live layout for a material. Materials have no quality label and no frame, and
    /// their slider text shows total stock against the inventory limit from game balance.
    /// </summary>
    private void FillMaterial(Cmaterial_items material_item)
    {
        if (material_item != null)
        {
            cardGo.SetActive(false);
            materialGo.SetActive(true);
            newItemText.SetActive(false);

            // Stock is read from the game mode's inventory, not from the account card table used
            // for cards.
            int material_stock = GameMode_Base.Get().DataManager.inventory.TotalStock(material_item.id, TubiEnums.Itemtype.MATERIAL);
            int max_material_stock = DB.DAO.game_balance.getByid("gb_inventory_acum").value;

            materialImage.sprite = GameMode_Base.Get().DataManager.inventory.getSprite(material_item);
            nameText.text = LocaleManager.getLiteral(material_item._key);
            qualityText.text = "";
            quantitySliderText.text = material_stock + "/" + max_material_stock;
            // The slider value is always 0 for materials. Its range stays whatever a previous
            // FillCard left, so only the "stock/max" text carries the amount.
            quantitySlider.value = 0;

            TubiEnums.matquality quality = (TubiEnums.matquality)System.Enum.Parse(typeof(TubiEnums.matquality), material_item.quality);

            // Only common, rare and epic change the background. Other parsed values keep the
            // previous sprite, and a name that is not a matquality member throws in Enum.Parse.
            switch (quality)
            {
                case TubiEnums.matquality.common:
                    backgroundImage.sprite = bgCommonSprite;
                    break;
                case TubiEnums.matquality.rare:
                    backgroundImage.sprite = bgRareSprite;
                    break;
                case TubiEnums.matquality.epic:
                    backgroundImage.sprite = bgEpicSprite;
                    break;
            }
        }
        else
        {
            Debug.LogError("Material offer NULL");
        }
    }

    /// <summary>
    /// Purchased counterpart of FillMaterial: sets the image, the name and the background by
    /// quality, with no stock text.
    /// </summary>
    private void FillMaterialPurchased(Cmaterial_items material_item)
    {
        if (material_item != null)
        {
            cardGoPurchased.SetActive(false);
            materialGoPurchased.SetActive(true);


            materialImagePurchased.sprite = GameMode_Base.Get().DataManager.inventory.getSprite(material_item);
            nameTextPurchased.text = LocaleManager.getLiteral(material_item._key);

            TubiEnums.matquality quality = (TubiEnums.matquality)System.Enum.Parse(typeof(TubiEnums.matquality), material_item.quality);

            switch (quality)
            {
                case TubiEnums.matquality.common:
                    backgroundImage.sprite = bgCommonSprite;
                    break;
                case TubiEnums.matquality.rare:
                    backgroundImage.sprite = bgRareSprite;
                    break;
                case TubiEnums.matquality.epic:
                    backgroundImage.sprite = bgEpicSprite;
                    break;
            }
        }
        else
        {
            Debug.LogError("Material offer Purchased NULL");
        }
    }

    /// <summary>
    /// Button handler. For a paid offer it picks soft currency if soft &gt; 0, otherwise hard, and
    /// checks the account balance. If the player can pay, it opens the sale alert pre-filled with
    /// this box's current visuals and RefreshOffer as the callback. If not, it raises a store event
    /// for the matching in-app currency. Free offers skip the alert and are purchased directly.
    /// FillData must have run first, since the alert reads the texts and sprites it set.
    /// </summary>
    public void OpenConfirmation()
    {
        if (!freeOffer)
        {
            // Card boxes pass the card slot; every other id_box is treated as a material slot at
            // id_box - 3.
            if ((id_box == 0 || id_box == 1 || id_box == 2))
            {
                if (store.slots_offer_card[id_box].soft > 0)
                {
                    //Comprobar el dinero
                    if (DB.DAO.accounts.userAccount.money >= store.slots_offer_card[id_box].soft)
                    {
                        // The boolean after the name text is true on the soft-currency path and
                        // false on the hard one.
                        GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().InitCard(store.slots_offer_card[id_box], cardImage.sprite, frameImage.sprite, backgroundImage.sprite, filledImage.sprite, quantitySlider, quantitySliderText.text, quantityText.text, priceText.text, nameText.color, qualityText.text, nameText.text, true, RefreshOffer);
                        GM.Get().ShowGUI(TubiEnums.GUIType.STOREALERTSALE);
                    }
                    else
                    {
                        // Not enough soft currency: instead of the alert, the store is asked to
                        // switch to the soft-currency in-app section.
                        GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
                    }
                }
                else if (store.slots_offer_card[id_box].hard > 0)
                {
                    //Comprobar el dinero
                    if (DB.DAO.accounts.userAccount.hmoney >= store.slots_offer_card[id_box].hard)
                    {
                        GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().InitCard(store.slots_offer_card[id_box], cardImage.sprite, frameImage.sprite, backgroundImage.sprite, filledImage.sprite, quantitySlider, quantitySliderText.text, quantityText.text, priceText.text, nameText.color, qualityText.text, nameText.text, false, RefreshOffer);
                        GM.Get().ShowGUI(TubiEnums.GUIType.STOREALERTSALE);
                    }
                    else
                    {
                        Debug.Log("No hay dinero, a robar carteras!");
                        GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                    }
                }
            }
            else
            {
                // Material path. It passes the material sprite and omits the frame, because
                // materials have none.
                if (store.slots_offer_material[id_box - 3].soft > 0)
                {
                    //Comprobar el dinero
                    if (DB.DAO.accounts.userAccount.money >= store.slots_offer_material[id_box - 3].soft)
                    {
                        GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().InitMaterial(store.slots_offer_material[id_box - 3], materialImage.sprite, backgroundImage.sprite, filledImage.sprite, quantitySlider, quantitySliderText.text, quantityText.text, priceText.text, nameText.color, qualityText.text, nameText.text, true, RefreshOffer);
                        GM.Get().ShowGUI(TubiEnums.GUIType.STOREALERTSALE);
                    }
                    else
                    {
                        GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
                    }
                }
                else if (store.slots_offer_material[id_box - 3].hard > 0)
                {
                    //Comprobar el dinero
                    if (DB.DAO.accounts.userAccount.hmoney >= store.slots_offer_material[id_box - 3].hard)
                    {
                        GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().InitMaterial(store.slots_offer_material[id_box - 3], materialImage.sprite, backgroundImage.sprite, filledImage.sprite, quantitySlider, quantitySliderText.text, quantityText.text, priceText.text, nameText.color, qualityText.text, nameText.text, false, RefreshOffer);
                        GM.Get().ShowGUI(TubiEnums.GUIType.STOREALERTSALE);
                    }
                    else
                    {
                        Debug.Log("No hay dinero, a robar carteras!");
                        GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                    }
                }
            }
        }
        else
        {
            // Free offers go straight to PurchaseFreeOffer with the same RefreshOffer callback. No
            // screen is shown from here.
            if (id_box == 0 || id_box == 1 || id_box == 2)
            {
                GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().PurchaseFreeOffer(store.slots_offer_card[id_box], RefreshOffer);
            }
            else
            {
                GM.Get().GetGUI(TubiEnums.GUIType.STOREALERTSALE).screen.GetComponent<UIStoreAlertSale>().PurchaseFreeOffer(store.slots_offer_material[id_box - 3], RefreshOffer);
            }
        }
        
    }

    /// <summary>
    /// Callback from the sale alert. Type 0 marks slot 1–6 of the stored offer as bought and pushes
    /// it back through the store. Type 1 asks the store for a fresh set of offers. Any other type,
    /// or a slot outside 1–6, leaves the offer unchanged. With type 0, a slot outside 1–6 still
    /// triggers UpdateOffers.
    /// </summary>
    public void RefreshOffer(int type, int slot)
    {
        if (type == 0)
        {
            Debug.Log("Remover Offer " + slot);

            // Slot numbers are 1-based here, unlike id_box. A card in box 0 would be slot 1 only
            // if the caller numbers slots that way.
            switch (slot)
            {
                case 1:
                    _offer.slot1_comprada = 1;
                    break;
                case 2:
                    _offer.slot2_comprada = 1;
                    break;
                case 3:
                    _offer.slot3_comprada = 1;
                    break;
                case 4:
                    _offer.slot4_comprada = 1;
                    break;
                case 5:
                    _offer.slot5_comprada = 1;
                    break;
                case 6:
                    _offer.slot6_comprada = 1;
                    break;
            }

            // The false flag pairs with passing the updated offer; type 1 passes null with true
            // instead.
            store.UpdateOffers(_offer, false);

        }
        //Sortida desde la pantalla de new offers.
        else if (type == 1)
        {
            Debug.Log("Request new Offer");
            store.UpdateOffers(null, true);
        }
    }

    #endregion
}
