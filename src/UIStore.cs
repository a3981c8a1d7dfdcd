/*
 * Runs the store screen with three tabs: in-app purchases with timed offers, chest hall and
 * market. Static desired fields choose the tab and the scroll target; tab buttons and
 * RefreshStoreEvent write them, and ShowDesiredStore redraws from them. Offers come from the
 * cached record with id 1, or from a server request when that record is missing or expired.
 * ProcessGetOffer saves the reply, then InitOffers splits its six slots through FillOffers and
 * fills the sale boxes. FillData must run before the tab buttons respond.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One offer slot flattened from the six numbered slot fields. Card slots carry material_id 0 and
/// material slots carry card_id 0.
/// </summary>
public class slot_offer {
    public int slot;
    public int card_id;
    public int material_id;
    public int soft;
    public int hard;
    public int amount;
    public int comprada;
}


public class UIStore : UIScreenBase {

    #region VARIABLES
    private static UIAlertText.OnButtonPressed alc;
    [Header("Store")]
    [SerializeField]
    GameObject blockpanel;

    /// <summary>
    /// Groups a tab button with its two images; ShowDesiredStore shows one image and hides the
    /// other.
    /// </summary>
    [Serializable]
    public struct ButtonStore {
        public Button button;
        public GameObject normalImage;
        public GameObject selectedImage;
    }

    [SerializeField]
    ButtonStore buttonOffers;
    [SerializeField]
    ButtonStore buttonChestHall;
    [SerializeField]
    ButtonStore buttonMarket;

    [Header("")]
    public static TubiEnums.StoreType desiredStore = TubiEnums.StoreType.Undefined;
    /// <summary>
    /// Its int value is used as a child index into contentPanelInApps for scrolling.
    /// </summary>
    public static TubiEnums.StoreIAPsType desiredIAP = TubiEnums.StoreIAPsType.Undefined;
    /// <summary>
    /// Its int value is used as a child index into contentPanelMarket for scrolling.
    /// </summary>
    public static TubiEnums.MarketType desiredMarket = TubiEnums.MarketType.Undefined;

    // SECCION DE IAPS
    [Header("InApps")]

    [SerializeField]
    private ScrollRect scrollRectInApps;  //Para el scroll
    [SerializeField]
    private RectTransform contentPanelInApps;
    [SerializeField]
    private GameObject headerInApps;           //Cabecera
    [Header("SoftCoin")]
    [SerializeField]
    private UIStorePageCoinsBox[] softCoinsBox;
    [Header("HardCoin")]
    [SerializeField]
    private UIStorePageCoinsBox[] hardCoinsBox;
    [Header("SoftCoin")]
    [SerializeField]
    private UIStorePageChestBox[] chestBox;

    //Para la seccion de las ofertas
    [Header("Offers")]
    public Button infoSalesButton;
    public GameObject infoSalesBox;

    [SerializeField]
    private UIStoreSalesBox[] saleBox = null;

    [HideInInspector]
    public List<slot_offer> slots_offer_card;

    [HideInInspector]
    public List<slot_offer> slots_offer_material;

    [SerializeField]
    private TextMeshProUGUI offers_time;

    // SECCION DE CHEST HALL
    [Header("")]
    [Header("ChestHall")]
    public UIChestHall uiChestHall;
    [SerializeField]
    private GameObject chestHallGo;
    [SerializeField]
    private GameObject headerChestHall;                         //Cabecera

    // SECCION DE MARKET
    [Header("")]
    [Header("Market")]
    public UIMarket uiMarket;
    [SerializeField]
    private ScrollRect scrollRectMarket;  //Para el scroll
    [SerializeField]
    private RectTransform contentPanelMarket;
    [SerializeField]
    private GameObject headerMarket;           //Cabecera
    #endregion
    #region SETUP
    /// <summary>
    /// Connects the tab buttons and the info button to their handlers. Any scroll of the in-app
    /// list also resets session expiry through OnSelectionChange.
    /// </summary>
    public override void FillData()
    {
        buttonOffers.button.onClick.AddListener(() => { OnInAppsButton(); });
        buttonChestHall.button.onClick.AddListener(() => { OnChestHallButton(); });
        buttonMarket.button.onClick.AddListener(() => { OnMarketButton(); });
        infoSalesButton.onClick.AddListener(() => { OpenTimeMessageInfo(); });
        scrollRectInApps.onValueChanged.AddListener(OnSelectionChange);
    }
    private void Awake()
    {
        // Null entries in the array are skipped.
        foreach (UIStoreSalesBox box in saleBox)
        {
            if (box)
            { box.gameObject.SetActive(false); }
        }
    }
    #endregion SETUP
    #region EVENTS
    void OnEnable()
    {
        // The listener exists only while the screen is enabled, so a RefreshStoreEvent raised
        // while it is disabled does not reach this screen.
        GameMode_EventManager.AddListener<RefreshStoreEvent>(RefreshStore);
    }

    void OnDisable()
    {
        GameMode_EventManager.RemoveListener<RefreshStoreEvent>(RefreshStore);
    }
    #endregion EVENTS
    #region UPDATE
    public override void ShowData()
    {
        ShowDesiredStore();
    }

    /// <summary>
    /// Only while the in-app tab and the offers info box are both showing. Each frame it recomputes
    /// the seconds left as the stored offer date minus server time. When that is not positive, it
    /// logs an error and leaves the old text.
    /// </summary>
    private void Update()
    {
        if (desiredStore == TubiEnums.StoreType.InApps)
        {
            if (infoSalesBox.activeSelf)
            {
                DB.Coffers of = DB.DAO.offers.getByid(1);
                long time_left = of.date - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                if(time_left > 0)
                {
                    offers_time.text = LocaleManager.formatHoursTimeLeft(time_left);
                }
                else
                {
                    Debug.LogError("time_left offer negativo");
                }
            }
        }
    }
    public void blockPanelClick()
    {
        blockpanel.SetActive(false);
    }
    #endregion UPDATE

    #region UTILS

    /// <summary>
    /// Called with no arguments, it reads the cached offer. With request true and no offer, it
    /// skips the cache and always asks the server. The in-app boxes are filled at once on both
    /// paths. On the request path the sale boxes wait for ProcessGetOffer.
    /// </summary>
    public void UpdateOffers(DB.Coffers of = null, bool request = false)
    {
        if (of == null && request == false)
        {
            Debug.Log("Cogemos oferta BD!");
            of = DB.DAO.offers.getByid(1);
        }

        // An offer counts as expired once its date is earlier than the current server time.
        if (of == null || of.date < GameMode_Base.Get().ActionManager.ServerInstance.GetTime())
        {
            Debug.Log("Peticion de Oferta!");
            ServerGetOffer r = new ServerGetOffer();
            r.acc = (int)TubiEnums.ServerRequests.GetOffer;
            GameMode_Base.Get().ActionManager.SendToServer(r, ProcessGetOffer);
            InitInApps();
        }
        else
        {
            InitOffers(of);
            InitInApps();
        }
    }
    /// <summary>
    /// Each box looks up its item by its own id, and null boxes are skipped.
    /// </summary>
    private void InitInApps()
    {
        foreach(UIStorePageCoinsBox box in softCoinsBox)
        {
            if(box)
            {
                DB.Cinappstore_items item = DB.DAO.inappstore_items.getByid(box.id);
                box.Init(item);
            }
        }

        foreach (UIStorePageCoinsBox box in hardCoinsBox)
        {
            if (box)
            {
                DB.Cinappstore_items item = DB.DAO.inappstore_items.getByid(box.id);
                box.Init(item);
            }
        }

        foreach (UIStorePageChestBox box in chestBox)
        {
            if (box)
            {
                DB.Cinappstore_items item = DB.DAO.inappstore_items.getByid(box.id);
                box.Init(item);
            }
        }
    }
    private void InitOffers(DB.Coffers of)
    {
        // The slot lists are built before the boxes initialize, since each box receives this
        // screen and may read them.
        FillOffers(of);

        foreach(UIStoreSalesBox box in saleBox)
        {
            if (box)
            {
                box.gameObject.SetActive(true);
                box.Init(this, of, DB.DAO.characters.getMaxCharLevel());
            }
        }
    }

    /// <summary>
    /// Loops i from 1 to 6, one slot per pass. For example, i = 4 copies the slot4 fields, sets
    /// card_id to 0 and slot to 4, and adds the slot to the material list.
    /// </summary>
    public void FillOffers(DB.Coffers offer)
    {
        slots_offer_card = new List<slot_offer>();
        slots_offer_material = new List<slot_offer>();

        for (int i = 1; i < 7; i++)
        {
            slot_offer so = new slot_offer();

            switch (i)
            {
                case 1:
                    so.card_id = offer.slot1_card_id;
                    so.material_id = 0;
                    so.soft = offer.slot1_soft;
                    so.hard = offer.slot1_hard;
                    so.amount = offer.slot1_amount;
                    so.comprada = offer.slot1_comprada;
                    break;
                case 2:
                    so.card_id = offer.slot2_card_id;
                    so.material_id = 0;
                    so.soft = offer.slot2_soft;
                    so.hard = offer.slot2_hard;
                    so.amount = offer.slot2_amount;
                    so.comprada = offer.slot2_comprada;
                    break;
                case 3:
                    so.card_id = offer.slot3_card_id;
                    so.material_id = 0;
                    so.soft = offer.slot3_soft;
                    so.hard = offer.slot3_hard;
                    so.amount = offer.slot3_amount;
                    so.comprada = offer.slot3_comprada;
                    break;
                case 4:
                    so.material_id = offer.slot4_material_id;
                    so.card_id = 0;
                    so.soft = offer.slot4_soft;
                    so.hard = offer.slot4_hard;
                    so.amount = offer.slot4_amount;
                    so.comprada = offer.slot4_comprada;
                    break;
                case 5:
                    so.material_id = offer.slot5_material_id;
                    so.card_id = 0;
                    so.soft = offer.slot5_soft;
                    so.hard = offer.slot5_hard;
                    so.amount = offer.slot5_amount;
                    so.comprada = offer.slot5_comprada;
                    break;
                case 6:
                    so.material_id = offer.slot6_material_id;
                    so.card_id = 0;
                    so.soft = offer.slot6_soft;
                    so.hard = offer.slot6_hard;
                    so.amount = offer.slot6_amount;
                    so.comprada = offer.slot6_comprada;
                    break;
            }
            so.slot = i;
            if (i == 1 || i == 2 || i == 3)
            {
                slots_offer_card.Add(so);
            }
            else
            {
                slots_offer_material.Add(so);
            }
        }
    }

    private void ShowDesiredStore()
    {
        // Every tab is hidden and unselected first, so only the branch below that matches
        // desiredStore shows anything.
        headerInApps.SetActive(false);
        scrollRectInApps.gameObject.SetActive(false);
        buttonOffers.normalImage.SetActive(true);
        buttonOffers.selectedImage.SetActive(false);

        headerChestHall.SetActive(false);
        chestHallGo.gameObject.SetActive(false);
        buttonChestHall.normalImage.SetActive(true);
        buttonChestHall.selectedImage.SetActive(false);

        headerMarket.SetActive(false);
        scrollRectMarket.gameObject.SetActive(false);
        buttonMarket.normalImage.SetActive(true);
        buttonMarket.selectedImage.SetActive(false);
        if (desiredStore == TubiEnums.StoreType.InApps)
        {
            headerInApps.SetActive(true);
            buttonOffers.normalImage.SetActive(false);
            buttonOffers.selectedImage.SetActive(true);
            scrollRectInApps.gameObject.SetActive(true);
            UpdateOffers();

            long server_time = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
            // Opening the offers tab saves the current server time as a string under
            // offer_popup_time.
            DB.DAO.account_config.setConfigEntry("offer_popup_time", server_time.ToString());

            // Cleared here; Update writes the countdown while the info box is visible.
            offers_time.text = string.Empty;

            // An index past the last child skips the scroll.
            if ((int)desiredIAP< contentPanelInApps.childCount)
            {
                Transform target = contentPanelInApps.GetChild((int)desiredIAP);
                SnapTo(target as RectTransform);
            }
        }
        else if (desiredStore == TubiEnums.StoreType.ChestHall)
        {
            headerChestHall.SetActive(true);
            buttonChestHall.normalImage.SetActive(false);
            buttonChestHall.selectedImage.SetActive(true);
            chestHallGo.gameObject.SetActive(true);
            // Refills the chest hall each time the tab is shown.
            uiChestHall.FillData();
        }
        else if (desiredStore == TubiEnums.StoreType.Market)
        {
            headerMarket.SetActive(true);
            buttonMarket.normalImage.SetActive(false);
            buttonMarket.selectedImage.SetActive(true);
            scrollRectMarket.gameObject.SetActive(true);
            uiMarket.FillData();
            if ((int)desiredMarket < contentPanelMarket.childCount)
            {
                Transform target = contentPanelMarket.GetChild((int)desiredMarket);
                SnapTo(target as RectTransform);
            }
        }

    }

    /// <summary>
    /// Forces a canvas rebuild so the child positions are current, then moves the content so the
    /// target sits where the content origin was. For example, a child at local y -600 sets the
    /// content's anchored y to 600.
    /// </summary>
    private void SnapTo(RectTransform target)
    {
        Canvas.ForceUpdateCanvases();

        if (desiredStore == TubiEnums.StoreType.InApps)
        {
            Vector2 anchored = contentPanelInApps.anchoredPosition;
            anchored.y = -target.localPosition.y;
            contentPanelInApps.anchoredPosition = anchored;

        }
        else if (desiredStore == TubiEnums.StoreType.Market)
        {
            Vector2 anchored = contentPanelMarket.anchoredPosition;
            anchored.y = -target.localPosition.y;
            contentPanelMarket.anchoredPosition = anchored;
        }
    }
    #endregion UTILS
    #region EVENTS
    private void OpenTimeMessageInfo()
    {
        StartCoroutine(ShowSalesBox());
    }

    /// <summary>
    /// An already visible box replays its Show trigger; a hidden one is activated and plays from
    /// its start.
    /// </summary>
    IEnumerator ShowSalesBox()
    {
        if (infoSalesBox.activeSelf)
        {
            infoSalesBox.GetComponent<Animator>().SetTrigger("Show");
        }
        else
        {
            infoSalesBox.SetActive(true);
        }

        // Waits one frame so the animator reports the new state's length, then waits that long and
        // hides the box.
        yield return null;
        yield return new WaitForSeconds(infoSalesBox.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length);

        //Ocultar la imagen del decorado y sus componentes.
        infoSalesBox.SetActive(false);

    }
    /// <summary>
    /// Any scroll movement sets currentSessionExpireTime to 0.
    /// </summary>
    public void OnSelectionChange(Vector2 value)
    {
        ServerController._instance.currentSessionExpireTime = 0.0f;
    }

    /// <summary>
    /// Copies the event's tab, in-app and market choices into the static fields and redraws.
    /// </summary>
    public void RefreshStore(RefreshStoreEvent ev)
    {
        desiredStore = ev.storeType;
        desiredIAP = ev.inAppsType;
        desiredMarket = ev.marketType;
        ShowDesiredStore();
    }

    /// <summary>
    /// On a reply with the Ok code, builds an offer record with id 1, the id read elsewhere. It
    /// saves the record and fills the sale boxes. Other codes are only logged. On a failed or null
    /// response, an alert is shown only when the offers section was the target. Accepting it raises
    /// a RefreshStoreEvent that moves to the hard-currency in-app section.
    /// </summary>
    public void ProcessGetOffer(string response, bool ok)
    {
        if (ok && response != null)
        {
            GetOfferResponse r = ServerController.Decode<GetOfferResponse>(response);

            if (r.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                DB.Coffers of = new DB.Coffers();
                of.id = 1;
                of.date = r.date;
                of.slot1_card_id = r.slot1_card_id;
                of.slot1_soft = r.slot1_soft;
                of.slot1_hard = r.slot1_hard;
                of.slot1_amount = r.slot1_amount;
                of.slot2_card_id = r.slot2_card_id;
                of.slot2_soft = r.slot2_soft;
                of.slot2_hard = r.slot2_hard;
                of.slot2_amount = r.slot2_amount;
                of.slot3_card_id = r.slot3_card_id;
                of.slot3_soft = r.slot3_soft;
                of.slot3_hard = r.slot3_hard;
                of.slot3_amount = r.slot3_amount;
                of.slot4_material_id = r.slot4_material_id;
                of.slot4_soft = r.slot4_soft;
                of.slot4_hard = r.slot4_hard;
                of.slot4_amount = r.slot4_amount;
                of.slot5_material_id = r.slot5_material_id;
                of.slot5_soft = r.slot5_soft;
                of.slot5_hard = r.slot5_hard;
                of.slot5_amount = r.slot5_amount;
                of.slot6_material_id = r.slot6_material_id;
                of.slot6_soft = r.slot6_soft;
                of.slot6_hard = r.slot6_hard;
                of.slot6_amount = r.slot6_amount;

                of.slot1_comprada = r.slot1_comprada;
                of.slot2_comprada = r.slot2_comprada;
                of.slot3_comprada = r.slot3_comprada;
                of.slot4_comprada = r.slot4_comprada;
                of.slot5_comprada = r.slot5_comprada;
                of.slot6_comprada = r.slot6_comprada;

                DB.DAO.offers.save(of);
                InitOffers(of);
            }
            else
            {
                Debug.LogError("Error:" + response);
            }
        }
        else
        {
            if (desiredIAP == TubiEnums.StoreIAPsType.Offers)
            {
                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                                    LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"),
                                    LocaleManager.getLiteral("_ui_accept"),
                                    false,
                                    (bool ok1) =>
                                    {
                                        if (ok1)
                                        {
                                            RefreshStoreEvent evt = new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard);
                                            GameMode_EventManager.TriggerEvent(evt);
                                        }
                                    });
                Debug.LogWarning("Servidor ofertas no disponible.");
            }
        }
    }

    public void OnInAppsButton()
    {
        // Both the Store and ChestManagerReturn tutorial sections must be complete; the tab opens
        // on the offers section.
        if (TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Store) && TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.ChestManagerReturn))
        {
            desiredStore = TubiEnums.StoreType.InApps;
            desiredIAP = TubiEnums.StoreIAPsType.Offers;
            ShowDesiredStore();
        }
    }

    public void OnChestHallButton()
    {
        // Needs only the Store tutorial section.
        if (TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Store))
        {
            desiredStore = TubiEnums.StoreType.ChestHall;
            ShowDesiredStore();
        }
    }

    public void OnMarketButton()
    {
        // Also blocked while the current tutorial step is Acariciar. The market opened is the
        // highest active shop type from map_list.
        if (TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.ChestManagerReturn) && TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Acariciar)
        {
            desiredStore = TubiEnums.StoreType.Market;
            desiredMarket = DB.DAO.map_list.getMaxShopTypeActive();
            ShowDesiredStore();
        }
    }
    #endregion

    public override void CloseScreen()
    {
        // && binds tighter than ||, so the screen closes only in three cases: the in-app tab, the
        // chest hall after ChestManagerReturn, or the market after Store. Otherwise the call does
        // nothing.
        if(desiredStore == TubiEnums.StoreType.ChestHall && TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.ChestManagerReturn)
            || desiredStore == TubiEnums.StoreType.Market && TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Store)
            || desiredStore == TubiEnums.StoreType.InApps)
        {
            base.CloseScreen();
            var house = GameMode_Base.Get().GetModule(typeof(HouseController)) as HouseController;
            // Leaving the chest hall outside the kitchen also closes the chest hall screen.
            if (house.currentRoom != TubiEnums.RoomType.Kitchen && desiredStore == TubiEnums.StoreType.ChestHall)
            {
                uiChestHall.CloseScreen();
            }
        }
    }
}
