/*
 * Drives a room-decoration screen: it shows the button panel for the chosen room, a row of three
 * material counters, and an upgrade popup where the player supplies up to three materials for a
 * decoration item. setRoomType must run before FillData, and the panel-forwarding methods
 * (EndPreview, UpgradeTimePreview, HideItemEquipUpgradeTime, refresh) route to the same panel that
 * FillData chose. ShowUpgrade stores the item and a fresh per-slot state array. OnUse, OnBuy and
 * ProcessBuyItem then update that state, and GetNeed records each supplied slot. When all three
 * slots are satisfied, GetNeed schedules the upgrade with the server and the event system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using TMPro;
using UnityEngine.Events;
using DB;

/// <summary>
/// Screen controller for one room. The room is chosen through roomtype; Shower has no panel of its
/// own and reuses the bathroom panel everywhere.
/// </summary>
public class UIRoomDesign : UIScreenBase
{
    #region Properties

    #region Rooms Buttons Panels
    [Header("Rooms Buttons Panels")]
    [SerializeField] private UIRoomDesignButtonsPanel playroomPanel;
    [SerializeField] private UIRoomDesignButtonsPanel kitchenPanel;
    [SerializeField] private UIRoomDesignButtonsPanel bathroomPanel;
    [SerializeField] private UIRoomDesignButtonsPanel bedroomPanel;
    #endregion

    #region items Panels
    [Header("items Panels")]
    [SerializeField] private GameObject parentScroll;
    [SerializeField] private HorizontalScrollSnap scrollSnap;
    [SerializeField] private Transform parentItemsTrans;
    #endregion

    #region Upgrade Panel
    [Header("Upgrade Panel")]
    [SerializeField] private GameObject UnlockPanelUpgrade;
    [SerializeField] private TextMeshProUGUI TimeText;
    [SerializeField] private GameObject[] UnlockPanelUpgradeItems;
    [SerializeField] private GameObject PlusXpBox;
    [SerializeField] private TextMeshProUGUI PlusXpText;
    [SerializeField] private GameObject PiggyBox;
    [SerializeField] private TextMeshProUGUI PiggyText;

    [Space(10)]
    [SerializeField] private TextMeshProUGUI[] CountText;
    [SerializeField] private TextMeshProUGUI[] PriceButtonText;
    [SerializeField] private Image[] ItemImage;
    [SerializeField] private Image[] BolitaImage;
    [SerializeField] private Button[] UseButton;
    [SerializeField] private Button[] BuyButton;
    [SerializeField] private Image[] FilledImage;
    #endregion

    #region Total Plus XP
    [Header("Total Plus XP")]
    [SerializeField] private GameObject TotalBonusXPBox;
    [Space(10)]
    public TextMeshProUGUI TotalBonusXPText;
    #endregion

    /// <summary>
    /// Material counters for the top bar. Slot 0, 1 and 2 are filled from material ids 1, 3 and 5
    /// in InitMaterialInfo, and CloseScreen clears their alerts in the same index order.
    /// </summary>
    public UIRoomDesignMaterialBox[] materialBox;
    /// <summary>
    /// Set by setRoomType. Until it is set it holds the enum's zero value, and FillData shows
    /// whichever panel that value maps to.
    /// </summary>
    TubiEnums.RoomType roomtype;

    /// <summary>
    /// Item whose upgrade popup is open. It is set in ShowUpgrade and read later by button
    /// listeners and by the server callback, so those handlers act on the last item shown.
    /// </summary>
    private Cdeco_items upgradeitem;
    /// <summary>
    /// Per-slot purchase state for the open upgrade, three entries. It is recreated on every
    /// ShowUpgrade, so a slot that FillBox skips keeps the array's zero default, and GetNeed relies
    /// on that.
    /// </summary>
    private TubiEnums.materialstates[] materialstate;
    #endregion

    #region Normal functions

    /// <summary>
    /// Hides all four panels first, so only one stays visible even when the room changes between
    /// openings. Then it initialises the matching panel with the shared scroll objects.
    /// </summary>
    public override void FillData()
    {
        bathroomPanel.gameObject.SetActive(false);
        bedroomPanel.gameObject.SetActive(false);
        kitchenPanel.gameObject.SetActive(false);
        playroomPanel.gameObject.SetActive(false);
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                bathroomPanel.gameObject.SetActive(true);
                bathroomPanel.Init(roomtype, scrollSnap, parentItemsTrans, parentScroll);
                break;
            case TubiEnums.RoomType.Bedroom:
                bedroomPanel.gameObject.SetActive(true);
                bedroomPanel.Init(roomtype, scrollSnap, parentItemsTrans, parentScroll);
                break;
            case TubiEnums.RoomType.Kitchen:
                kitchenPanel.gameObject.SetActive(true);
                kitchenPanel.Init(roomtype, scrollSnap, parentItemsTrans, parentScroll);
                break;
            case TubiEnums.RoomType.Playroom:
                playroomPanel.gameObject.SetActive(true);
                playroomPanel.Init(roomtype, scrollSnap, parentItemsTrans, parentScroll);
                break;
            case TubiEnums.RoomType.Shower:
                bathroomPanel.gameObject.SetActive(true);
                bathroomPanel.Init(roomtype, scrollSnap, parentItemsTrans, parentScroll);
                break;
            default:
                break;
        }
        // The item scroll starts hidden after the panel is initialised.
        parentScroll.SetActive(false);

        // enable panels bonus XP
        if (TotalBonusXPBox.activeSelf == false)
        {
            TotalBonusXPBox.SetActive(true);
        }

        // Recomputes the character's XP bonus before showing it, so the total reflects current
        // deco ownership.
        SetTextTotalBonusXP();

        TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.Decoration, this);
        InitMaterialInfo();
    }

    /// <summary>
    /// Fills each material counter with the player's stock of that material. A material counts as
    /// unlocked when the maximum character level is at least the material's level. For example,
    /// with a max level of 4 and a material level of 6, the box gets the locked text with value "6"
    /// and false.
    /// </summary>
    private void InitMaterialInfo()
    {
        int materialStock, maxLevel, materialLevel;
    
        singlematerial(1, out materialStock, out maxLevel, out materialLevel);
        if (maxLevel >= materialLevel)       
            materialBox[0].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_wood"), LocaleManager.getLiteral("_info_material_wood"), true);     
        else
            materialBox[0].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_wood"), LocaleManager.getLiteral("_info_material_locked", "value", materialLevel.ToString()), false);
        
        singlematerial(3, out materialStock, out maxLevel, out materialLevel);
        if (maxLevel >= materialLevel)       
            materialBox[1].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_screw"), LocaleManager.getLiteral("_info_material_screw"), true);
        else
            materialBox[1].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_screw"), LocaleManager.getLiteral("_info_material_locked", "value", materialLevel.ToString()), false);

        singlematerial(5, out materialStock, out maxLevel, out materialLevel);
        if (maxLevel >= materialLevel)
            materialBox[2].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_brick"), LocaleManager.getLiteral("_info_material_brick"), true);
        else
            materialBox[2].Init(materialStock.ToString(), LocaleManager.getLiteral("_material_brick"), LocaleManager.getLiteral("_info_material_locked", "value", materialLevel.ToString()), false);               
    }

    /// <summary>
    /// Gathers the three values InitMaterialInfo compares. The stock comes from the live inventory,
    /// the max level from the character table, and the level from the material record. The lookup
    /// result is dereferenced directly, so the id must exist in material_items.
    /// </summary>
    void singlematerial(int itemid, out int woodStock, out int maxLevel, out int materialLevel)
    {
        woodStock = GameMode_Base.Get().DataManager.inventory.TotalStock(itemid, TubiEnums.Itemtype.MATERIAL);
        maxLevel = DAO.characters.getMaxCharLevel();
        materialLevel = DAO.material_items.getByid(itemid).level;
    }

    public override void ShowData()
    {

    }

    /// <summary>
    /// Starts the tutorial check one frame later, and only if the Decoration section is not yet
    /// complete.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(startTutorial());
    }

    /// <summary>
    /// Must be called before FillData and before any of the forwarding methods, since all of them
    /// switch on roomtype.
    /// </summary>
    public void setRoomType(TubiEnums.RoomType type)
    {
        roomtype = type;
    }

    /// <summary>
    /// Ends any preview on the active panel, then clears the "new unlock" marks for the three
    /// material qualities shown in the counters.
    /// </summary>
    public override void CloseScreen()
    {
        EndPreview();

        // remove marks for new unlock
        for (int i = 0; i < 3; i++)
        {
            materialBox[i].HideAlertImage();

            // Looks up a pending unlock with the same quality as this counter. The id test
            // separates a real match from the default value Find returns when nothing matches.
            GameMode_PlayerStatusManager.newItemUnlocked item = (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Find(iu => iu.quality == materialBox[i].matQuality.ToString()));
            if (item.id > 0)
            {
                GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Remove(item);
            }
        }
        
        // When no remaining unlock has a non-empty quality, the Find result is the default and its
        // quality is null. In that case the HasNewDecoMaterials account flag is cleared.
        if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Find(iu => iu.quality != string.Empty).quality == null)
        {
			DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.HasNewDecoMaterials, string.Empty);
        }
        if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Count == 0)
        {
            GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Clear();
        }

        // Calls the base overload to actually close the screen after the cleanup above.
        CloseScreen(true);
    }

    /// <summary>
    /// Forwards to the panel FillData activated, using the same room-to-panel mapping, with Shower
    /// going to the bathroom panel.
    /// </summary>
    public void EndPreview()
    {
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                bathroomPanel.EndPreview();
                break;
            case TubiEnums.RoomType.Bedroom:
                bedroomPanel.EndPreview();
                break;
            case TubiEnums.RoomType.Kitchen:
                kitchenPanel.EndPreview();
                break;
            case TubiEnums.RoomType.Playroom:
                playroomPanel.EndPreview();
                break;
            case TubiEnums.RoomType.Shower:
                bathroomPanel.EndPreview();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Forwards the item state to the active room panel. GetNeed calls this with Schedule once an
    /// upgrade has been started.
    /// </summary>
    public void UpgradeTimePreview(TubiEnums.itemstates state)
    {
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                bathroomPanel.UpgradeTimePreview(state);
                break;
            case TubiEnums.RoomType.Bedroom:
                bedroomPanel.UpgradeTimePreview(state);
                break;
            case TubiEnums.RoomType.Kitchen:
                kitchenPanel.UpgradeTimePreview(state);
                break;
            case TubiEnums.RoomType.Playroom:
                playroomPanel.UpgradeTimePreview(state);
                break;
            case TubiEnums.RoomType.Shower:
                bathroomPanel.UpgradeTimePreview(state);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Forwards the family to the active room panel. Unmapped room values do nothing.
    /// </summary>
    public void HideItemEquipUpgradeTime(string family)
    {
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                bathroomPanel.HideItemEquipUpgradeTime(family);
                break;
            case TubiEnums.RoomType.Bedroom:
                bedroomPanel.HideItemEquipUpgradeTime(family);
                break;
            case TubiEnums.RoomType.Kitchen:
                kitchenPanel.HideItemEquipUpgradeTime(family);
                break;
            case TubiEnums.RoomType.Playroom:
                playroomPanel.HideItemEquipUpgradeTime(family);
                break;
            case TubiEnums.RoomType.Shower:
                bathroomPanel.HideItemEquipUpgradeTime(family);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens the upgrade popup for an item. The state array is allocated before the three
    /// PrepareItemBox calls because FillBox writes into it. ChangeButtons runs last because it
    /// reads all three slots.
    /// </summary>
    public void ShowUpgrade(Cdeco_items item)
    {
        Debug.Log("deco to upgrade " + item.name);
        materialstate = new TubiEnums.materialstates[3];

        upgradeitem = item;
		UnlockPanelUpgrade.SetActive(true);
		TimeText.text = LocaleManager.formatHoursTimeLeft(upgradeitem.Time_Gating);
		// A zero Smoney_limit shows the XP bonus box; any other value shows the piggy box with
		// that limit instead.
		if (upgradeitem.Smoney_limit == 0)
		{
			PiggyBox.SetActive(false);
			PlusXpBox.SetActive(true);
			PlusXpText.text = "+" + LocaleManager.formatNumberShort(upgradeitem.plusxp, 0) + " %";
		}
		else
		{
			PiggyBox.SetActive(true);
			PlusXpBox.SetActive(false);
			PiggyText.text = LocaleManager.formatNumberShort(upgradeitem.Smoney_limit, 0);
		}
		
		PrepareItemBox(0);
		PrepareItemBox(1);
		PrepareItemBox(2);
		ChangeButtons();
    }

    public void OnUpgradeClose()
    {
        UnlockPanelUpgrade.SetActive(false);
    }

    /// <summary>
    /// Reads the character's record for this item to find which slots are already supplied. With no
    /// record yet, every slot is treated as not supplied (0).
    /// </summary>
    public void PrepareItemBox(int index)
    {
        Ccharacter_deco pm = DAO.character_deco.getByitem_idAndChar_id(upgradeitem.id, DAO.characters.currentChar.id);
        if (pm != null)
        {
            switch (index)
            {
                case 0:
                    FillBox(0, pm.mat1, upgradeitem.Mat_01, upgradeitem.Mat_01_qu);
                    break;
                case 1:
                    FillBox(1, pm.mat2, upgradeitem.Mat_02, upgradeitem.Mat_02_qu);
                    break;
                case 2:
                    FillBox(2, pm.mat3, upgradeitem.Mat_03, upgradeitem.Mat_03_qu);
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    FillBox(0, 0, upgradeitem.Mat_01, upgradeitem.Mat_01_qu);
                    break;
                case 1:
                    FillBox(1, 0, upgradeitem.Mat_02, upgradeitem.Mat_02_qu);
                    break;
                case 2:
                    FillBox(2, 0, upgradeitem.Mat_03, upgradeitem.Mat_03_qu);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Sets up one material slot. A required quantity of zero or less hides the slot and leaves its
    /// state untouched. A slot already supplied (havematerial 1) is shown filled. Otherwise the
    /// stock is compared with the quantity: for example, a stock of 3 against a quantity of 5 gives
    /// notenought and the text "3/5".
    /// </summary>
    void FillBox(int index, int havematerial, int materialid, int materialqu)
    {
        Debug.Log("index: " + index + " havematerial: " + havematerial + " materialqu: " + materialqu);
        if (materialqu <= 0)
        {
            UnlockPanelUpgradeItems[index].SetActive(false);
        }
        else
        {
            UnlockPanelUpgradeItems[index].SetActive(true);
            Cmaterial_items material_items = DB.DAO.material_items.getByid(materialid);
            // A missing material record only skips the sprite; the slot still gets its state and
            // count.
            if (material_items != null)
            {
                ItemImage[index].sprite = DB.DAO.material_items.GetMaterialSprite(material_items);
            }
            else
            {
                Debug.LogWarning("material_item NOT FOUND!");
            }

            if (havematerial == 1)
            {
                FilledImage[index].enabled = true;
                materialstate[index] = TubiEnums.materialstates.allreadybuy;
            }
            else
            {
                int stock = GameMode_Base.Get().DataManager.inventory.TotalStock(materialid, TubiEnums.Itemtype.MATERIAL);
                
                if (stock >= materialqu)
                {
                    materialstate[index] = TubiEnums.materialstates.enought;
                }
                else
                {
                    materialstate[index] = TubiEnums.materialstates.notenought;
                }
                CountText[index].gameObject.SetActive(true);
                CountText[index].text = stock.ToString() + "/" + materialqu.ToString();
            }
        }
    }

    /// <summary>
    /// Spends the player's own stock for one slot. Only when the local inventory consumes it are
    /// the counters refreshed, the slot recorded through GetNeed and marked bought, and the
    /// consumption sent to the server with the deco item and slot index.
    /// </summary>
    void OnUse(int index, int materialid, int materialqu)
    {
        SoundManager.playSound("Button_Confirm");

        if (GameMode_Base.Get().DataManager.inventory.ConsumeItem(materialid, TubiEnums.Itemtype.MATERIAL, materialqu))
        {
            InitMaterialInfo();
            // GetNeed runs before the slot is marked bought here. It sets the record's flag for
            // this index itself, so its completion check still sees the slot as done.
            GetNeed(index);
            materialstate[index] = TubiEnums.materialstates.allreadybuy;
            ChangeButtons();

            GameMode_Base.Get().DataManager.inventory.ConsumeItemInServerDeco(TubiEnums.Itemtype.MATERIAL, materialid, materialqu, upgradeitem.id, index, DAO.characters.currentChar.id);
        }
        else
        {
            Debug.Log("hemos intentado consumir un item y resulta que no hemos podido!");
        }
    }

    /// <summary>
    /// Buys a missing material with hard currency after a confirmation popup. The total cost is the
    /// per-unit price times the amount; for example, 2 times 5 costs 10.
    /// </summary>
    void OnBuy(int index, int price, Cmaterial_items material_item, int amount)
    {
        SoundManager.playSound("Popup_in");

        // HardCoinPopUP
        GM.Get().ShowPurchaseHardAlert(
            LocaleManager.getLiteral("_ui_alert_spend_deco_item", "money", LocaleManager.getLiteral("_hard_coins")),
            price * amount,
            (bool ok) => {
                if (ok)
                {

                    // The local balance is checked before contacting the server. If it is short,
                    // the hard-currency store opens instead.
                    if (DAO.accounts.userAccount.hmoney >= price * amount)
                    {
                        ServerChangeHard serverMethod = new ServerChangeHard();
                        serverMethod.acc = (int)TubiEnums.ServerRequests.HardCurrency;
                        // The currency change is sent as a negative amount. The slot index and
                        // deco item id travel with it, so ProcessBuyItem can tell which slot was
                        // paid for.
                        serverMethod.amount = -price * amount;
                        serverMethod.character_id = DAO.characters.currentChar.id;
                        serverMethod.desc = "Comprando Items para Design";
                        serverMethod.index = index;
                        serverMethod.type = "DECO_MATERIALS";
                        serverMethod.deco_item_id = upgradeitem.id;
                        serverMethod.char_id = DAO.characters.currentChar.id;
                        GameMode_Base.Get().ActionManager.SendToServer(serverMethod, ProcessBuyItem);
                    }
                    else
                    {
                        Debug.Log("No hay pasta suficiente.");
                        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                    }
                }
            }
        );
    }

    /// <summary>
    /// Server callback for a material purchase. On success it applies the balances the server
    /// returned, then records the slot and refreshes the buttons. Failed or null responses change
    /// nothing.
    /// </summary>
    void ProcessBuyItem(string response, bool ok)
    {
        if (ok && response != null)
        {
            BuyItemResponse buyResponse = ServerController.Decode<BuyItemResponse>(response);
            if (buyResponse.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                Cdeco_items item = DAO.deco_items.getByid(buyResponse.itemid);
                // The reason tag for the currency update uses the deco family when the returned
                // item id is found, and a generic material tag otherwise.
                if (item == null)
                {
                    DAO.accounts.updateCurrency(buyResponse.hmoney, buyResponse.money, TubiEnums.CurrencyItemType.houseEnhance, "upgrade_material");
                }
                else 
                {
                    DAO.accounts.updateCurrency(buyResponse.hmoney, buyResponse.money, TubiEnums.CurrencyItemType.houseEnhance, "upgrade_" + item.deco_family);
                }

                GetNeed(buyResponse.index);
                materialstate[buyResponse.index] = TubiEnums.materialstates.allreadybuy;

                ChangeButtons();
            }
            else
            {
                // On an insufficient-currency reply, the local balances are overwritten with the
                // server's values to resynchronise them.
                if (buyResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough || buyResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough)
                {
                    Debug.Log("actualizamos soft y hard");
                    DAO.accounts.updateCurrency(buyResponse.hmoney, buyResponse.money, TubiEnums.CurrencyItemType.syncAccount, "houseUpgradeDecoError_" + buyResponse.code);
                }
                else
                {
                    Debug.LogError("Error:" + response);
                }

                Debug.Log("Respuesta inesperada del Server");
            }
        }
    }

    /// <summary>
    /// Records that a slot has been supplied, and starts the upgrade once all three slots are
    /// satisfied. A missing record is created with purchaseTime -1 and arrivalTime 0 and saved
    /// first.
    /// </summary>
    void GetNeed(int index)
    {
        Ccharacter_deco pm = DAO.character_deco.getByitem_idAndChar_id(upgradeitem.id, DAO.characters.currentChar.id);
        if (pm == null)
        {
            pm = new Ccharacter_deco();
            pm.arrivalTime = 0;
            pm.item_id = upgradeitem.id;
            pm.equiped = 0;
            pm.purchaseTime = -1;
            pm.character_id = DAO.characters.currentChar.id;
            switch (index)
            {
                case 0:
                    pm.mat1 = 1;
                    break;
                case 1:
                    pm.mat2 = 1;
                    break;
                case 2:
                    pm.mat3 = 1;
                    break;
                default:
                    break;
            }
            DAO.character_deco.save(pm);
        }
        if (pm != null)
        {
            Debug.Log("cc need " + pm.item_id);
            switch (index)
            {
                case 0:
                    pm.mat1 = 1;
                    break;
                case 1:
                    pm.mat2 = 1;
                    break;
                case 2:
                    pm.mat3 = 1;
                    break;
                default:
                    break;
            }

            // A slot counts as satisfied if its flag is 1. It also counts when its flag is 0, its
            // state is still the zero default and its popup box is hidden, which is what FillBox
            // leaves for a slot whose required quantity is zero or less.
            if (pm.mat1 == 1 || (pm.mat1 == 0 && materialstate[0] == 0 && !UnlockPanelUpgradeItems[0].activeSelf))
            {
                if (pm.mat2 == 1 || (pm.mat2 == 0 && materialstate[1] == 0 && !UnlockPanelUpgradeItems[1].activeSelf))
                {
                    if (pm.mat3 == 1 || (pm.mat3 == 0 && materialstate[2] == 0 && !UnlockPanelUpgradeItems[2].activeSelf))
                    {
                        // The upgrade arrives Time_Gating after the current server time, and the
                        // purchase time is that same server time.
                        pm.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + upgradeitem.Time_Gating;
                        pm.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                        OnUpgradeClose();

                        ServerBuyItem serverMethod = new ServerBuyItem();
                        serverMethod.acc = (int)TubiEnums.ServerRequests.BuyItem;
                        serverMethod.amount = 1;
                        serverMethod.itemid = upgradeitem.id;
                        serverMethod.money = upgradeitem.money;
                        serverMethod.hmoney = upgradeitem.hmoney;
                        serverMethod.character_id = DAO.characters.currentChar.id;
                        serverMethod.type = TubiEnums.Itemtype.DECO;

                        // All three flags are set to 1 before saving, so a slot that needed
                        // nothing is also stored as supplied.
                        pm.mat1 = 1;
                        pm.mat2 = 1;
                        pm.mat3 = 1;
                        DAO.character_deco.save(pm);

                        GameMode_Base.Get().ActionManager.SendToServerAsync(serverMethod);
                        // The equip is triggered as a timed event after Time_Gating. The item on
                        // the scroll's current page is switched to Schedule, so the buttons and
                        // preview show the pending upgrade.
                        GameMode_EventManager.TriggerTimedEvent(upgradeitem.Time_Gating, new EquipItemEvent(upgradeitem, DAO.characters.currentChar.id));
                        scrollSnap.ChildObjects[scrollSnap.CurrentPage].GetComponent<UIRoomDesignItem>().state = TubiEnums.itemstates.Schedule;
                        scrollSnap.ChildObjects[scrollSnap.CurrentPage].GetComponent<UIRoomDesignItem>().ChangeButtons(TubiEnums.itemstates.Schedule);
                        UpgradeTimePreview(TubiEnums.itemstates.Schedule);
                        //BEGIN OFFERS
                        long serverTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                        // A missing offer_popup_time entry falls back to the current server time
                        // and is stored, which starts the offer timer now.
                        long timeOffer = Convert.ToInt64(DAO.account_config.getConfigEntry("offer_popup_time", serverTime.ToString()));
                        if (timeOffer == serverTime)
                        {
                            DAO.account_config.setConfigEntry("offer_popup_time", serverTime.ToString());
                        }
                        // The offers popup is flagged once the gap since the stored time reaches
                        // the balance value times 3600. For example, a value of 24 requires a gap
                        // of 86400.
                        if ((serverTime - timeOffer) >= (DAO.game_balance.gb_popup_daily_offer_time.value * 3600))
                        {
                            StateIdle.showOffersPopup = true;
                        }
                        //END OFFERS
                    }
                }
            }
        }
    }

    

    /// <summary>
    /// Asks the active room panel to refill its contents using that panel's own current family.
    /// </summary>
    public void refresh()
    {
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                bathroomPanel.refillRefresh(bathroomPanel.family);
                break;
            case TubiEnums.RoomType.Bedroom:
                bedroomPanel.refillRefresh(bedroomPanel.family);
                break;
            case TubiEnums.RoomType.Kitchen:
                kitchenPanel.refillRefresh(kitchenPanel.family);
                break;
            case TubiEnums.RoomType.Playroom:
                playroomPanel.refillRefresh(playroomPanel.family);
                break;
            case TubiEnums.RoomType.Shower:
                bathroomPanel.refillRefresh(bathroomPanel.family);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Rebuilds the three slot controls from materialstate. Listeners are removed first because
    /// this runs after every ShowUpgrade, use and purchase, and otherwise each click would fire
    /// once per earlier build.
    /// </summary>
    private void ChangeButtons()
    {
        for (int i = 0; i < materialstate.Length; i++)
        {
            Debug.Log("Material state: " + materialstate[i].ToString());
            switch (materialstate[i])
            {
                case TubiEnums.materialstates.allreadybuy:
                    UseButton[i].gameObject.SetActive(false);
                    BuyButton[i].gameObject.SetActive(false);
                    FilledImage[i].gameObject.SetActive(true);
                    CountText[i].gameObject.SetActive(false);
                    BolitaImage[i].gameObject.SetActive(false);
                    break;
                case TubiEnums.materialstates.enought:
                    UseButton[i].onClick.RemoveAllListeners();
                    // Each case binds a fixed slot index with that slot's material id and
                    // quantity, all read from upgradeitem when the button is clicked.
                    switch (i)
                    {
                        case 0:
                            UseButton[i].onClick.AddListener(() => { OnUse(0, upgradeitem.Mat_01, upgradeitem.Mat_01_qu); });
                            break;
                        case 1:
                            UseButton[i].onClick.AddListener(() => { OnUse(1, upgradeitem.Mat_02, upgradeitem.Mat_02_qu); });
                            break;
                        case 2:
                            UseButton[i].onClick.AddListener(() => { OnUse(2, upgradeitem.Mat_03, upgradeitem.Mat_03_qu); });
                            break;
                    }
                    UseButton[i].gameObject.SetActive(true);
                    BuyButton[i].gameObject.SetActive(false);
                    FilledImage[i].gameObject.SetActive(false);
                    BolitaImage[i].gameObject.SetActive(true);
                    break;
                case TubiEnums.materialstates.notenought:

                    // These locals are declared inside the loop body, so each Buy listener
                    // captures its own slot's material, quantity and price.
                    Cmaterial_items material_item = null;
                    int materialqu = 0;
                    switch (i)
                    {
                        case 0:
                            material_item = DAO.material_items.getByid(upgradeitem.Mat_01);
                            materialqu = upgradeitem.Mat_01_qu;
                            break;
                        case 1:
                            material_item = DAO.material_items.getByid(upgradeitem.Mat_02);
                            materialqu = upgradeitem.Mat_02_qu;
                            break;
                        case 2:
                            material_item = DAO.material_items.getByid(upgradeitem.Mat_03);
                            materialqu = upgradeitem.Mat_03_qu;
                            break;
                    }

                    // The unit price depends on the material's quality. The label shows the total
                    // for the slot, for example a unit price of 2 and a quantity of 5 display
                    // "10". The balance and that total are passed to GM.TextColor with the label.
                    int price = DAO.material_items.getHardPriceByQuality(material_item);
                    PriceButtonText[i].text = (price * materialqu).ToString();
                    GM.TextColor(DAO.accounts.userAccount.hmoney, price * materialqu, PriceButtonText[i], TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);

                    BuyButton[i].onClick.RemoveAllListeners();

                    switch (i)
                    {
                        case 0:
                            BuyButton[i].onClick.AddListener(() => { OnBuy(0, price, material_item, materialqu); });
                            break;
                        case 1:
                            BuyButton[i].onClick.AddListener(() => { OnBuy(1, price, material_item, materialqu); });
                            break;
                        case 2:
                            BuyButton[i].onClick.AddListener(() => { OnBuy(2, price, material_item, materialqu); });
                            break;
                    }
                    BuyButton[i].gameObject.SetActive(true);
                    UseButton[i].gameObject.SetActive(false);
                    FilledImage[i].gameObject.SetActive(false);
                    BolitaImage[i].gameObject.SetActive(true);
                    break;
                default:
                    break;
            }
        }
    }

    private void EquipItem(EquipItemEvent e)
    {

    }

    /// <summary>
    /// The bonus is recalculated on the current character before it is read, so the text shows the
    /// updated xp_bonus as a percentage.
    /// </summary>
    public void SetTextTotalBonusXP()
    {
        DAO.character_deco.UpdateBonusXp(DAO.characters.currentChar);
        TotalBonusXPText.text = "+" + DAO.characters.currentChar.xp_bonus.ToString() + " %";

    }

    /// <summary>
    /// Waits until the end of the frame, then starts the Decoration tutorial only if that section
    /// is not already complete.
    /// </summary>
    private IEnumerator startTutorial()
    {
        yield return new WaitForEndOfFrame();
        if (TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Decoration) == false)
        {
            TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.Decoration, this);
        }
    }
    #endregion
}
