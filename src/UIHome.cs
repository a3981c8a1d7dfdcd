/*
 * Drives the home screen's navigation buttons and their alert badges. FillData resets the badges
 * and registers handlers for building, sleep and push-notification events. It then turns badges on
 * and sets which buttons respond, based on account config flags, character stage, level and sleep
 * state, login status and the date of the first offer. Afterwards, the sleep handlers and incoming
 * private-message notifications adjust the same controls, and CloseScreen unregisters everything
 * FillData registered. Most button methods forward to the player state machine or the GUI manager;
 * the jumper button first checks fatigue and may load a separate scene.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

public class UIHome : UIScreenBase
{
    [Header("Buttons info")]
    [SerializeField]
    private Button mapButton;
    [SerializeField]
    private Button inventoryButton;
    [SerializeField]
    private Button dressButton;
    [SerializeField]
    private Button decoButton;
    [SerializeField]
    private Button inAppButton;
    [SerializeField]
    private Button visitTubiButton;
    [SerializeField]
    private Button playJumperButton;

    [Space(10)]
    [SerializeField]
    private Image mapAlertImage;
    [SerializeField]
    private Image inventoryAlertImage;
    [SerializeField]
    private Image dressAlertImage;
    [SerializeField]
    private Image decoAlertImage;
    [SerializeField]
    private Image profileAlertImage;
    [SerializeField]
    private Image settingsAlertImage;
    [SerializeField]
    private Image offersAlertImage;

    [SerializeField]
    private GameObject needs_blocker_info;

    [SerializeField]
    private TextMeshProUGUI needs_blocker_time;

    /// <summary>
    /// Static, so a value set elsewhere survives screen rebuilds; FillData only checks whether it
    /// is above zero to decide on the profile badge.
    /// </summary>
    public static int numNewMessages = 0;

    /// <summary>
    /// Callback handed to OneSignalController. A null payload is ignored, and any of the four keys
    /// that is absent stays an empty string before all four values are passed on together.
    /// </summary>
    private void NotificationReceived(Dictionary<string, object> extra_data)
    {
        if (extra_data != null)
        {
            string action = string.Empty;
            string type = string.Empty;
            string data_reference = string.Empty;
            string link = string.Empty;

            if (extra_data.ContainsKey("action"))
            {
                action = extra_data["action"].ToString();
            }
            if (extra_data.ContainsKey("type"))
            {
                type = extra_data["type"].ToString();
            }
            if (extra_data.ContainsKey("data_reference"))
            {
                data_reference = extra_data["data_reference"].ToString();
            }
            if (extra_data.ContainsKey("link"))
            {
                link = extra_data["link"].ToString();
            }

            processNotification(action, type, data_reference, link);
        }
    }

    /// <summary>
    /// Only the "private_message" action has an effect: it turns the profile badge on if the badge
    /// is not already active. The type, data_reference and link values are only logged.
    /// </summary>
    void processNotification(string action, string type, string data_reference, string link)
    {
        Debug.Log("Notification ActionManager5 ac=" + action + " t=" + type + " da=" + data_reference + " l=" + link);
        if (action == "private_message")
        {
            if (profileAlertImage != null && !profileAlertImage.gameObject.activeSelf)
            {
                profileAlertImage.gameObject.SetActive(true);
            }
        }
    }

    public override void FillData()
    {
        // These four badges start hidden on every fill. updateMaterialsDressButtons below only
        // ever turns them on, so without this reset a badge left over from an earlier visit would
        // stay lit.
        dressAlertImage.gameObject.SetActive(false);
        mapAlertImage.gameObject.SetActive(false);
        inventoryAlertImage.gameObject.SetActive(false);
        decoAlertImage.gameObject.SetActive(false);

        GameMode_EventManager.AddListener<NewBuildingAvailable>(checkBuildings);
        GameMode_EventManager.AddListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.AddListener<StopSleepEvent>(StopSleep);

        // Paired with UnRegisterNotificationReceivedEvent in CloseScreen.
        OneSignalController.Instance.RegisterNotificationReceivedEvent(NotificationReceived);
        checkBuildings();
        updateMaterialsDressButtons();

        // At stage 3, the PreWardrobe tutorial section starts from this screen.
        if (DB.DAO.characters.currentChar.stage == 3)
        {
            TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.PreWardrobe, this);
        }

        needs_blocker_info.SetActive(false);

        if (numNewMessages > 0)
        {
            profileAlertImage.gameObject.SetActive(true);
        }
        else
        {
            profileAlertImage.gameObject.SetActive(false);
        }

        // The settings badge shows when the player is signed in to neither the platform game
        // service nor Facebook; signing in to either one hides it.
        if (!Social.localUser.authenticated && !Facebook.Unity.FB.IsLoggedIn)
        {
            settingsAlertImage.gameObject.SetActive(true);
        }
        else
        {
            settingsAlertImage.gameObject.SetActive(false);
        }

        //CONTROL DE OFERTAS EN HOME AQUI

        DB.Coffers coffer = DB.DAO.offers.getByid(1);

        // Offer 1 drives the offers badge. The badge shows when no such offer is stored or the
        // offer's date is before the server's current time, and it hides only for an offer whose
        // date is still ahead.
        if (coffer == null || coffer.date < GameMode_Base.Get().ActionManager.ServerInstance.GetTime())
        {
            offersAlertImage.gameObject.SetActive(true);
        }
        else
        {
            offersAlertImage.gameObject.SetActive(false);
        }

    }

    public void updateMaterialsDressButtons()
    {
        // The flag is stored as a string, and only the exact value "1" counts.
        // UIInventory.FillData writes "0" when the inventory is opened.
        if (DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.InventoryHasNewItems, string.Empty) == "1")
        {
            inventoryAlertImage.gameObject.SetActive(true);
        }

        // Until the Decoration tutorial section is complete, the deco button responds only from
        // level 2 with the new-materials flag set. After that section is complete, the button
        // always responds and its badge is left as it is.
        if (!TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Decoration))
        {
            if (DB.DAO.characters.currentChar.level >= 2
            && DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.HasNewDecoMaterials, string.Empty) == "1")
            {
                decoAlertImage.gameObject.SetActive(true);
                decoButton.interactable = true;
            }
            else
            {
                decoButton.interactable = false;
            }
        }
        else
        {
            decoButton.interactable = true;
        }

        // Stage 2 and sleeping both lock the dress button. Only when neither holds is the button
        // enabled and its badge considered; StopSleep applies the same stage rule.
        if (dressButton != null)
        {
            if (DB.DAO.characters.currentChar.stage == 2)
            {
                dressButton.interactable = false;
            }
            else
            {
                if (DB.DAO.characters.currentChar.sleeping == 1)
                {
                    dressButton.interactable = false;
                }
                else
                {
                    dressButton.interactable = true;

                    if (DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.DressHasNewItems, string.Empty) == "1")
                    {
                        dressAlertImage.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    public override void CloseScreen()
    {
        // The base close runs first, then every handler that FillData registered is removed.
        base.CloseScreen();
        GameMode_EventManager.RemoveListener<NewBuildingAvailable>(checkBuildings);
        GameMode_EventManager.RemoveListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.RemoveListener<StopSleepEvent>(StopSleep);
        OneSignalController.Instance.UnRegisterNotificationReceivedEvent(NotificationReceived);
    }

    /// <summary>
    /// Starting sleep always locks the dress button. StopSleep unlocks it unless the character is
    /// at stage 2, and it does not look at the dress badge.
    /// </summary>
    void StartSleep(StartSleepEvent ev)
    {
        if (dressButton != null)
        { dressButton.interactable = false; }
    }

    void StopSleep(StopSleepEvent ev)
    {
        if (dressButton != null)
        {
            if (DB.DAO.characters.currentChar.stage != 2)
            {
                Debug.Log("ENABLING BUTTON " + DB.DAO.characters.currentChar.stage);
                dressButton.interactable = true;
            }
        }
    }

    public override void ShowData()
    {
    }

    /// <summary>
    /// The null default lets FillData call this directly while it also serves as the
    /// NewBuildingAvailable handler.
    /// </summary>
    private void checkBuildings(NewBuildingAvailable ev = null)
    {
    }

    private void Update()
    {
        // Forced off every frame, so needs_blocker_info stays hidden whatever else activates it.
        needs_blocker_info.SetActive(false);
    }

    #region Buttons

    /// <summary>
    /// Opening the inventory clears the badge here; the stored flag is reset by
    /// UIInventory.FillData.
    /// </summary>
    public void OnButtonInventory()
    {
        GameMode_Base.Get().DataManager.inventory.openInventory();
        inventoryAlertImage.gameObject.SetActive(false);
    }

    public void OnButtonDress()
    {
        dressAlertImage.gameObject.SetActive(false);
        GameMode_Base.Get().Player.ManageEvent(new ShowWardropeEvent());
    }

    public void OnButtonLevel()
    {
        // The tap is ignored while a tutorial section is showing or the main tutorial is not at
        // Complete.
        if (TutorialSectionsManager.showingTutorial)
        {
            return;
        }
        if (TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
        {
            return;
        }
        GameMode_Base.Get().Player.ManageEvent(new ShowTubiManagerEvent());
    }

    public void OnProfile()
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowProfileEvent());
    }

    public void OnSocialRank()
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowSocialRankEvent());
    }

    public void OnButtonDeco()
    {
        // While the Decoration tutorial is unfinished, the house switches to the playroom first,
        // if the HouseController module exists, so the decoration screen opens in that room.
        if (!TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Decoration))
        {
            HouseController houseController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
            if (houseController != null)
            {
                houseController.ChangeRoom(TubiEnums.RoomType.Playroom);
            }
        }
        decoAlertImage.gameObject.SetActive(false);
        GameMode_Base.Get().Player.ManageEvent(new ShowModRoomEvent());
    }

    public void OnButtonVisitTubi()
    {
        // The HUD is disabled before the visit screen is shown.
        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

        GM.Get().ShowGUI(TubiEnums.GUIType.VISITHOUSE);
    }

    public void OnButtonPlayJumper()
    {
        // The fatigue threshold defaults to 15 and is replaced by the gb_minigame_sleep balance
        // entry when that entry exists. With the entry at 20, fatigue 18 opens the video-reward
        // alert, while fatigue 25 goes ahead and passes -15 to modFatigue. The cost is always 15,
        // whatever the threshold.
        int valueSleep = 15;
        if (DB.DAO.game_balance.getByid("gb_minigame_sleep") != null)
        {
            valueSleep = DB.DAO.game_balance.getByid("gb_minigame_sleep").value;
        }
        if (DB.DAO.characters.currentChar.fatigue < valueSleep)
        {
            // The alert is initialised with the minigame reward type before it is shown.
            GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>().Init(TubiEnums.videoReward.speed_minigame);
            GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);
        }
        else
        {
            GameMode_Base.Get().PlayerStatus.modFatigue(DB.DAO.characters.currentChar, -15.0F);
            GameMode_Base.Get().ShowSceneLoading();
            StartCoroutine(SceneLoad());
        }
    }

    IEnumerator SceneLoad()
    {
        // Player data is stored before the scene changes. The half-second wait uses scaled time,
        // so it stretches if Time.timeScale is lowered.
        GameMode_Base.Get().DataManager.StorePossibleQuit();
        yield return new WaitForSeconds(0.5f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Jumper");
    }

    public void OnButtonMap()
    {
        GameMode_Base.Get().Player.ManageEventLoading(new ShowMapEvent());
    }

    public void OnButtonConfig()
    {
        Debug.Log("config");
        GM.Get().ShowGUI(TubiEnums.GUIType.SETUPSCREEN);
    }

    public void testbutton()
    {
        // Requests a full player sync with processSyncPlayerResponse as the callback, then starts
        // downloading the "data" asset without waiting for the sync.
        ServerSyncPlayer dbase = new ServerSyncPlayer(true);
        dbase.acc = (int)TubiEnums.ServerRequests.SyncPlayerData;
        dbase.sync = TubiEnums.syncplayer.all;

        GameMode_Base.Get().ActionManager.SendToServer(dbase, GameMode_Base.Get().ActionManager.processSyncPlayerResponse);

        ServerController._instance.DownloadAsset("data");
    }

    /// <summary>
    /// Unlike the HUD coin buttons, this has no stage or tutorial guards, and the store opens on
    /// the Offers tab. Inside the store state, a refresh event switches the tab instead.
    /// </summary>
    public void OnHardCoinButton()
    {
        if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
        {
            GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Offers));
        }
        else
        {
            GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Offers));
        }
    }
    #endregion
}
