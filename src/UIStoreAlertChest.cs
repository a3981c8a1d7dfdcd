/*
 * Shows a popup describing a chest's rewards and price, and lets the player buy it, unlock it with
 * hard currency, or start opening it. The popup is filled by one of two events. OnChestSelected
 * handles a chest the player already owns, taking its loot from the chest cycle and the highest
 * character level. OnItemIAPSelected handles a store item, taking its loot from the in-app store
 * table and its price from the base price plus an increment. Each handler stores the id, price,
 * chest type and isUnlockChest, and OnButtonSuccessPressed reads them later to pick an unlock
 * request or an item purchase. Listeners exist only between OnEnable and OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using TMPro;

using System;
public class UIStoreAlertChest : UIScreenBase
{
    [System.Serializable]
    public struct image_material
    {
        public string key;
        public Image image;
    }

    [System.Serializable]
    public struct sprite_chest
    {
        public TubiEnums.ChestType key;
        public Sprite sprite;
    }

    [Header("Info")]
	[SerializeField] private Image itemImage;
	[SerializeField] private List<sprite_chest> list_sprites;
	[SerializeField] private TextMeshProUGUI titleText;

    [Header("SoftCoin")]
    [SerializeField] private TextMeshProUGUI quantityText;
    [Header("Cards")]
    [SerializeField] private TextMeshProUGUI numCardsText;
    [SerializeField] private TextMeshProUGUI rareGuaranText;
    [SerializeField] private TextMeshProUGUI epicGuaranText;
    [SerializeField] private TextMeshProUGUI legendaGuaranText;
    [SerializeField] private GameObject CardsPanel;
    

    [Header("HardCoin")]
    [SerializeField] private TextMeshProUGUI priceText;
    [SerializeField] private GameObject buttonSuccesHard;

    [Header("HardCoin")]
    [SerializeField] private TextMeshProUGUI timeText;
    [SerializeField] private GameObject buttonTimeToOpen;
    
    [SerializeField] private TextMeshProUGUI nameChestText;
    [SerializeField] private TextMeshProUGUI nameTubiFaseText;

    /// <summary>
    /// Searched by material key for every row returned by DB.DAO.material_items.fill().
    /// </summary>
    [SerializeField] private List<image_material> materials;

    [SerializeField] private GameObject materialsPanel;

    /// <summary>
    /// Store item id sent in a BuyItem request; owned chests set it to 0 because unlocks send
    /// chest.id instead.
    /// </summary>
    private int id = 0;
    private int quantity = 0;
    /// <summary>
    /// Hard-currency price both shown in priceText and sent to the server; it is compared with the
    /// account balance before any request is made.
    /// </summary>
    private int hmoney = 0;
    /// <summary>
    /// Kept until the purchase response arrives so ProcessPurchaseChest can tell the loot screen
    /// which chest type was opened.
    /// </summary>
    private int chestType = 0;
    /// <summary>
    /// True when the popup shows an owned chest that is unlocked with hard currency, false for
    /// store purchases; OnButtonSuccessPressed branches on it.
    /// </summary>
    public bool isUnlockChest = false;

    /// <summary>
    /// Owned chest from the last ChestSelectedPopupEvent, used for unlock requests and
    /// StartOpenChest; the store-item path does not assign it.
    /// </summary>
    public DB.Cchests chest;

    void OnEnable()
    {
        GameMode_EventManager.AddListener<IAPItemEvent>(OnItemIAPSelected);
        GameMode_EventManager.AddListener<ChestSelectedPopupEvent>(OnChestSelected);
        // The tutorial coroutine is started on every enable, not only the first.
        StartCoroutine(startTutorial());
    }

    void OnDisable()
    {
        // Mirrors the registrations in OnEnable, so a disabled popup does not react to either
        // event.
        GameMode_EventManager.RemoveListener<IAPItemEvent>(OnItemIAPSelected);
        GameMode_EventManager.RemoveListener<ChestSelectedPopupEvent>(OnChestSelected);
    }


    /// <summary>
    /// Clears the stored id, price and chest type before an event fills them again; isUnlockChest
    /// and chest keep their values until a handler sets them.
    /// </summary>
    public override void FillData()
    {
        id = 0;
        quantity = 0;
        hmoney = 0;
        chestType = 0;

        FillMaxCharacterStage();
    }

    private IEnumerator startTutorial()
    {
        // Defers the tutorial call to the end of the current frame instead of running it inside
        // OnEnable.
        yield return new WaitForEndOfFrame();

        TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.ChestManagerPopup, this);
    }

    public override void ShowData() {
        
    }

    /// <summary>
    /// Sets the stage label from the character with the highest stage, for example stage 4 selects
    /// the "_evolution_stage_young" literal; a stage outside 2 to 7 matches no case and leaves the
    /// label unchanged.
    /// </summary>
    private void FillMaxCharacterStage()
    {
        var maxChar = DB.DAO.characters.getMaxCharacter();
        switch (maxChar.stage) {
            case 2: nameTubiFaseText.text = LocaleManager.getLiteral("_evolution_stage_baby"); break;
            case 3: nameTubiFaseText.text = LocaleManager.getLiteral("_evolution_stage_kid"); break;
            case 4: nameTubiFaseText.text = LocaleManager.getLiteral("_evolution_stage_young"); break;
            case 5: nameTubiFaseText.text = LocaleManager.getLiteral("_evolution_stage_adult"); break;
            case 6: nameTubiFaseText.text = LocaleManager.getLiteral("_evolution_stage_old"); break;
            case 7: nameTubiFaseText.text = LocaleManager.getLiteral(""); break;
        }
    }
    
    /// <summary>
    /// Fills the popup for a chest the player owns. The sprite and name come from the chest's type,
    /// the loot from the cycle and the highest character level, and the price from the event, which
    /// a locked chest can replace with its unlock cost.
    /// </summary>
    private void OnChestSelected(ChestSelectedPopupEvent ev)
    {

        Debug.Log("ev.type.loco_key = --" + ev.type.loco_key + "--");

        foreach (sprite_chest ss in list_sprites)
        {
            Debug.Log("chest = --" + ss.key + "--");
        }

        // The enum key is cast to int to compare with the chest record's type; when nothing
        // matches, the previous image and name stay on screen and only a log line is written.
        sprite_chest res = list_sprites.Find(ss => (int)ss.key == ev.chest.type);
        if(res.sprite != null)
        {
            itemImage.sprite = res.sprite;
            nameChestText.text = LocaleManager.getLiteral(DB.DAO.chest_items.getByid(ev.chest.type).loco_key);
        }
        else
        {
            Debug.Log("chest no encontrado");
        }

        string tit = LocaleManager.getLiteral(ev.type.loco_key);
        id = 0;
        hmoney = ev.hmoney;
        // chestType comes from ev.type.id, while the sprite and name above use ev.chest.type.
        chestType = ev.type.id;
        
        Debug.Log("ChestType:" + chestType);

        DB.Cchest_cycle chest_cycle = DB.DAO.chest_cycle.getByid(ev.chest.chest_cicle_id);
        // Falls back to cycle 1 only when the chest has cycle id 0 and that id has no row.
        if(ev.chest.chest_cicle_id == 0 && chest_cycle == null )
        {
            chest_cycle = DB.DAO.chest_cycle.getByid(1);
        }
        
        int charLevel = DB.DAO.characters.getMaxCharLevel();
        // The loot row depends on the highest character level as well as the cycle type, so the
        // same chest can list different contents as characters level up.
        DB.Cchest_loot chest_loot = DB.DAO.chest_loot.getByEvolutionType(charLevel, chest_cycle.type_id);
        
        titleText.text = tit;
        
        
        //mostramos soft
        int softDesv = chest_loot.soft_desviacion;
        // A positive deviation shows a range around the average, for example average 100 and
        // deviation 20 gives "100-20" to "100+20", that is "80-120"; otherwise only the average is
        // shown.
        if (softDesv > 0)
        {
            quantityText.text = LocaleManager.formatNumber(chest_loot.soft_average - chest_loot.soft_desviacion) + "-" + LocaleManager.formatNumber(chest_loot.soft_average + chest_loot.soft_desviacion);
        }
        else
        {
            quantityText.text = LocaleManager.formatNumber(chest_loot.soft_average);
        }

        //mostramos numero de cartas
        numCardsText.text = "x" + LocaleManager.formatNumber(chest_loot.total_cards);

        //mostramos guaranteed panel si tiene alguna carta seguida
        bool rare_guaran = chest_loot.rare_guaran > 0 || chest_loot.epic_guaran > 0 || chest_loot.legenda_guaran > 0;

        // The panel appears when any of the three guaranteed counts is positive; each count's row
        // is then shown or hidden on its own.
        CardsPanel.SetActive(rare_guaran);
        if (rare_guaran)
        {
            // Toggling the parent hides the row container together with its text; the text is
            // still written when the row is hidden.
            rareGuaranText.transform.parent.gameObject.SetActive(chest_loot.rare_guaran > 0);
            rareGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.rare_guaran);

            epicGuaranText.transform.parent.gameObject.SetActive(chest_loot.epic_guaran > 0);
            epicGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.epic_guaran);

            legendaGuaranText.transform.parent.gameObject.SetActive(chest_loot.legenda_guaran > 0);
            legendaGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.legenda_guaran);
        }

        //mostramos los materiales
        bool is_material = chest_loot.mat_rate > 0 || chest_loot.mat2_rate > 0 || chest_loot.mat3_rate > 0;

        materialsPanel.SetActive(is_material);
        // Right after the SetActive call above, activeSelf equals is_material.
        if (materialsPanel.activeSelf)
        {
            List<DB.Cmaterial_items> allMats = DB.DAO.material_items.fill();

            foreach (var mat in allMats)
            {
                image_material res2 = materials.Find(m => m.key == mat._key);
                // Only materials flagged with chest == 1 can appear, and their quality selects the
                // rate: common uses mat_rate, rare uses mat2_rate, epic uses mat3_rate. A flagged
                // material with any other quality keeps its current visibility, and unflagged
                // materials are hidden.
                if (mat.chest == 1)
                {
                    if(mat.quality == "common")
                    {
                        res2.image.gameObject.SetActive(chest_loot.mat_rate > 0);
                    }
                    else if(mat.quality == "rare")
                    {                       
                        res2.image.gameObject.SetActive(chest_loot.mat2_rate > 0);
                    }
                    else if(mat.quality == "epic")
                    {                      
                        res2.image.gameObject.SetActive(chest_loot.mat3_rate > 0);
                    }
                }
                else
                {
                    res2.image.gameObject.SetActive(false);
                }
            }

            
        }

        priceText.text = LocaleManager.formatNumber(hmoney);
        // Hands the account's hard balance and the price to GM.TextColor together with the price
        // label.
        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, hmoney, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);

        chest = ev.chest;
        // State 3 shows the hard-currency button at the event's price and marks the popup as an
        // unlock.
        if(chest.state == 3) //unlocked
        {
            isUnlockChest = true;
            buttonSuccesHard.SetActive(true);
            buttonTimeToOpen.SetActive(false);
        }
        else if(chest.state == 2) //locked
        {
            // A locked chest can only be bought outright while another chest is opening; in that
            // case getChestUnlockCost replaces the event price, and the label is rewritten.
            // Otherwise the timer button shows the chest type's opening time. Any state other than
            // 2 or 3 leaves the buttons and isUnlockChest as they were.
            if(DB.DAO.chests.isOpeningAnotherChest() )
            {
                isUnlockChest = true;
                buttonSuccesHard.SetActive(true);
                buttonTimeToOpen.SetActive(false);
                hmoney = DB.DAO.chests.getChestUnlockCost(chest);
                priceText.text = LocaleManager.formatNumber(hmoney);
            }else
            {
                buttonSuccesHard.SetActive(false);
                buttonTimeToOpen.SetActive(true);
                timeText.text = LocaleManager.formatHoursTimeLeft(ev.type.time);
            }
        }

    }
    /// <summary>
    /// Fills the popup for a chest sold in the store. The price is the item's base hard price plus
    /// the increment from getIncrementPrice, so a base of 50 with an increment of 10 shows and
    /// charges 60.
    /// </summary>
    private void OnItemIAPSelected(IAPItemEvent ev)
    {

        TubiEnums.ChestType chesttype = (TubiEnums.ChestType)ev.item.chest_type;
        sprite_chest res = list_sprites.Find(ss => ss.key == chesttype);
        if(res.sprite != null)
        {
            itemImage.sprite = res.sprite;
            // A chest type with no chest_items row gets a blank name instead of a localized one.
            if (DB.DAO.chest_items.getByid(ev.item.chest_type) != null)
            {
                nameChestText.text = LocaleManager.getLiteral(DB.DAO.chest_items.getByid(ev.item.chest_type).loco_key);
            }
            else
            {
                nameChestText.text = string.Empty;
            }
        }
        
        string tit = LocaleManager.getLiteral(ev.item.key);
        id = ev.item.id;

        int increment_price = DB.DAO.chests.getIncrementPrice(ev.item);
        hmoney = ev.item.hmoney + increment_price;

        chestType = ev.item.chest_type;

        // Store chests take their loot from the in-app store table by chest type, with no
        // dependence on character level.
        DB.Cinappstore_itemsDAO.chestlootIAP chest_loot = DB.DAO.inappstore_items.LootChest(chestType);
        
        titleText.text = tit;
        
        //mostramos soft
        int softDesv = chest_loot.softDesviacion;
        if (softDesv > 0)
        {
            quantityText.text = LocaleManager.formatNumber(chest_loot.softAverage - chest_loot.softDesviacion) + "-" + LocaleManager.formatNumber(chest_loot.softAverage + chest_loot.softDesviacion);
        }
        else
        {
            quantityText.text = LocaleManager.formatNumber(chest_loot.softAverage);
        }

        //mostramos numero de cartas
        numCardsText.text = "x" + LocaleManager.formatNumber(chest_loot.numCards);

        //mostramos guaranteed panel si tiene alguna carta seguida
        bool rare_guaran = chest_loot.rareGuaran > 0 || chest_loot.epicGuaran > 0 || chest_loot.legendaGuaran > 0;

        CardsPanel.SetActive(rare_guaran);
        if (rare_guaran)
        {
            rareGuaranText.transform.parent.gameObject.SetActive(chest_loot.rareGuaran > 0);
            rareGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.rareGuaran);

            epicGuaranText.transform.parent.gameObject.SetActive(chest_loot.epicGuaran > 0);
            epicGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.epicGuaran);

            legendaGuaranText.transform.parent.gameObject.SetActive(chest_loot.legendaGuaran > 0);
            legendaGuaranText.text = "x" + LocaleManager.formatNumber(chest_loot.legendaGuaran);
        }

        //mostramos los materiales
        bool is_material = chest_loot.matRate > 0 || chest_loot.mat2Rate > 0 || chest_loot.mat3Rate > 0;

        materialsPanel.SetActive(is_material);
        if (materialsPanel.activeSelf)
        {
            List<DB.Cmaterial_items> allMats = DB.DAO.material_items.fill();

            foreach (var mat in allMats)
            {
                image_material res2 = materials.Find(m => m.key == mat._key);
                if (mat.chest == 1)
                {
                    if (mat.quality == "common")
                    {
                        res2.image.gameObject.SetActive(chest_loot.matRate > 0);
                    }
                    else if (mat.quality == "rare")
                    {
                        res2.image.gameObject.SetActive(chest_loot.mat2Rate > 0);
                    }
                    else if (mat.quality == "epic")
                    {
                        res2.image.gameObject.SetActive(chest_loot.mat3Rate > 0);
                    }
                }
                else
                {
                    res2.image.gameObject.SetActive(false);
                }
            }


        }

        priceText.text = LocaleManager.formatNumber(hmoney);
        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, hmoney, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);

        // Store items always use the purchase button and the BuyItem path.
        isUnlockChest = false;
        buttonSuccesHard.SetActive(true);
        buttonTimeToOpen.SetActive(false);

    }
    

    /// <summary>
    /// Both branches close the popup first and then check the local hard balance. With enough
    /// currency, an unlock sends BuyChest with chest.id and is handled by
    /// DB.DAO.chests.ProcessBuyChest, while a store item sends BuyItem with id and is handled by
    /// ProcessPurchaseChest. Without enough currency, the player is sent to the hard-currency
    /// store.
    /// </summary>
    public void OnButtonSuccessPressed()
    {

        if(isUnlockChest)
        {
            CloseScreen();
            if (DB.DAO.accounts.userAccount.hmoney >= hmoney)
            {
                ServerBuyChest s = new ServerBuyChest();
                s.acc = (int)TubiEnums.ServerRequests.BuyChest;
                s.hmoney = hmoney;
                s.chestid = chest.id;
                GameMode_Base.Get().ActionManager.SendToServer(s, DB.DAO.chests.ProcessBuyChest);
            }
            else
            {
                // Outside the store state, a loading event opens the store on the hard-currency
                // tab; inside it, a refresh event is raised for that same tab.
                if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                {
                    GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
                else
                {
                    GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
            }
                
           
        }
        else
        {
            CloseScreen();
            if (DB.DAO.accounts.userAccount.hmoney >= hmoney)
            {
                ServerBuyItem buyItem = new ServerBuyItem();
                buyItem.acc = (int)TubiEnums.ServerRequests.BuyItem;
                buyItem.itemid = id;
                // One chest is bought and soft money is sent as 0, so the request carries only the
                // hard price.
                buyItem.amount = 1;
                buyItem.money = 0;
                buyItem.hmoney = hmoney;
                buyItem.character_id = DB.DAO.characters.currentChar.id;
                buyItem.type = TubiEnums.Itemtype.CHEST;
                GameMode_Base.Get().ActionManager.SendToServer(buyItem, ProcessPurchaseChest);       
            }
            else
            {
                if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                {
                    GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
                else
                {
                    GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
            }
                
             
        }
    }

    //Buy chest
    void ProcessPurchaseChest(string response, bool ok)
    {
        // A failed or empty response shows the connection-error alert; a decoded response is split
        // into success, insufficient funds, and any other code, which is only logged.
        if (ok && response != null)
        {
            ChestPurchaseResponse rsp = ServerController.Decode<ChestPurchaseResponse>(response);
            if (rsp.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                // The server loot is reformatted, then AddLoot applies it locally. Soft amount and
                // materials are passed by ref, so the loot screen receives the values as they
                // stand after AddLoot.
                DB.CchestsDAO.chestloot actualLoot = DB.CchestsDAO.reformatChestLoot(rsp.loot);
                
                DB.DAO.chests.AddLoot(actualLoot.hard_amount, ref actualLoot.soft_amount, ref actualLoot.materials, actualLoot.cardsloot, rsp.chesttype, true );

                GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignloot(actualLoot.hard_amount, actualLoot.soft_amount, actualLoot.materials, actualLoot.cardsloot);
                // The loot screen is given loot, an optional store screen to return to, and the
                // chest type before it is shown, and the HUD is disabled while it is open.
                if (GM.Get().IsScreenOpen(TubiEnums.GUIType.STORE))
                {
                    GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignMainScreen(GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen.gameObject);
                }
                GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignChestType((TubiEnums.ChestType)chestType);
                GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
                GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

                DB.Cchest_items chest = DB.DAO.chest_items.getByid(rsp.chesttype);
                // Local balances are replaced by the server's, tagged with the chest's analytics
                // key plus "_shop".
                DB.DAO.accounts.updateCurrency(rsp.hmoney, rsp.money, TubiEnums.CurrencyItemType.chestsShop, chest.analytics_key + "_shop");

            }
            else if (rsp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || rsp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
            {
                // With insufficient funds nothing is granted; the server's balances overwrite the
                // local ones.
                DB.DAO.accounts.updateCurrency(rsp.hmoney, rsp.money, TubiEnums.CurrencyItemType.syncAccount, "purchaseChest");
            }
            else
            {

                Debug.LogError("Error:" + response);
            }
        }
        else
        {
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
        }
    }
    

    //Open Chest
    public void OnButtonStartOpeningChest()
    {
        // Acts on the chest stored by OnChestSelected, which is the only path that shows the timer
        // button.
        DB.DAO.chests.StartOpenChest(chest);
        CloseScreen();
    }
}
