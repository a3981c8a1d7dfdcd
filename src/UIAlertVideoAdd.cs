/*
 * Rewarded-video offer popup. Init stores the reward kind in a static field and shows the matching
 * title and panel. It enables the success button only when AdVideoManager reports a video for that
 * reward's placement name. The button, wired in FillData, plays the video under the same placement
 * name. Its callback then applies the reward: a free chest bought through the open store's chest
 * hall, a gift requested from the server and handled by GetReward, or a fatigue change followed
 * either by a visit event or a switch to the Jumper scene. The popup closes afterwards.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;

public class UIAlertVideoAdd : UIScreenBase
{
    public TextMeshProUGUI titleText;
    public Button successButton;

    [Header("Sleep")]
    public GameObject boxSleepObj;
    public TextMeshProUGUI messageSleepText;

    [Header("Chest")]
    public GameObject boxChestObj;
    public TextMeshProUGUI messageChestText;

    [Header("Generic")]
    public GameObject boxGenericObj;
    public TextMeshProUGUI messageGenericText;

    /// <summary>
    /// Static, so it is shared by all instances and kept between openings; the video callback reads
    /// it when it runs, not when the button was pressed.
    /// </summary>
    private static TubiEnums.videoReward reward;

    public override void FillData()
    {
        SoundManager.playSound("Popup_in", 0f);
        Debug.Log("reward:" + reward);

        // Clearing listeners first keeps a single handler however many times FillData runs.
        successButton.onClick.RemoveAllListeners();
        successButton.onClick.AddListener(() => {
            okalvideo();
        });
    }

    public override void ShowData()
    {
    }

    /// <summary>
    /// Must run before the success button is pressed, because okalvideo takes both placement and
    /// reward handling from the static field set here.
    /// </summary>
    public void Init(TubiEnums.videoReward _reward)
    {
        reward = _reward;

        alloff();
        string type = string.Empty;
        // Each case pairs a panel with a placement name, e.g. freegift shows the generic box and
        // checks "Gift".
        switch (reward)
        {
            case TubiEnums.videoReward.freechest:
                InitFreeChest();
                type = "ChestHall";
                break;
            case TubiEnums.videoReward.freegift:
                InitFreegift();
                type = "Gift";
                break;
            case TubiEnums.videoReward.speed_sleep:
                InitSleep();
                type = "Sleep";
                break;
            case TubiEnums.videoReward.speed_minigame:
                InitSleepMinigame();
                type = "Minigame";
                break;
        }

        // Without an available video the popup still shows, but its button cannot be pressed.
        if (AdVideoManager.isAwardedVideoAvailable(type))
        {
            successButton.interactable = true;
        }
        else
        {
            successButton.interactable = false;
        };
    }

    /// <summary>
    /// Hides all three boxes so only the one chosen by an Init method stays visible.
    /// </summary>
    private void alloff()
    {
        boxChestObj.SetActive(false);
        boxSleepObj.SetActive(false);
        boxGenericObj.SetActive(false);
    }


    private void InitFreeChest()
    {
        alloff();
        Debug.Log("freechest");
        titleText.text = LocaleManager.getLiteral("_ui_videoadd_chest_title");
        boxChestObj.SetActive(true);
        messageChestText.text = LocaleManager.getLiteral("_ui_videoadd_chest");
    }

    private void InitSleep()
    {
        alloff();
        Debug.Log("sleep!!");
        titleText.text = LocaleManager.getLiteral("_ui_videoadd_sleep_title");
        boxSleepObj.SetActive(true);
        messageSleepText.text = LocaleManager.getLiteral("_ui_videoadd_sleep_desc");

    }

    /// <summary>
    /// Shows the same box and texts as InitSleep; only the placement name and the reward applied
    /// afterwards differ.
    /// </summary>
    private void InitSleepMinigame()
    {
        alloff();
        Debug.Log("sleep!!");
        titleText.text = LocaleManager.getLiteral("_ui_videoadd_sleep_title");
        boxSleepObj.SetActive(true);
        messageSleepText.text = LocaleManager.getLiteral("_ui_videoadd_sleep_desc");

    }

    private void InitFreegift()
    {
        alloff();
        Debug.Log("gift");
        titleText.text = LocaleManager.getLiteral("_ui_videoad_gift_title");
        boxGenericObj.SetActive(true);
        messageGenericText.text = LocaleManager.getLiteral("_ui_videoad_gift_desc");
       
    }

    private void okalvideo()
    {
        // Each reward is played under the name Init checks its cap under, so the video counts
        // toward that cap.
        string placement = "PlayRoomReward";

        // A reward outside the four cases keeps the PlayRoomReward default.
        if (reward == TubiEnums.videoReward.freechest)
        {
            placement = "ChestHall";
        } else if (reward == TubiEnums.videoReward.freegift)
        {
            placement = "Gift";
        } else if (reward == TubiEnums.videoReward.speed_sleep)
        {
            placement = "Sleep";
        } else if (reward == TubiEnums.videoReward.speed_minigame)
        {
            placement = "Minigame";
        }
        // The callback ignores both of its arguments and branches on the static reward.
        AdVideoManager.ShowAwardedVideo(placement, (name, n) =>
        {
            switch (reward)
            {
                case TubiEnums.videoReward.freechest:
                    Tracker.trackEvent("KPI", "Other", "Freechest", 1);
                    Debug.Log("Track KPI VIDEOS");
                    freeChest();
                    break;
                case TubiEnums.videoReward.freegift:
                    Tracker.trackEvent("KPI", "Other", "FreeGrift", 1);
                    Debug.Log("Track KPI FreeGirft");
                    Present();
                    break;
                case TubiEnums.videoReward.speed_sleep:
                    // Passes 100 to modFatigue for the current character, fires the visit event
                    // and closes VISITHOUSE, and only then tracks the two KPI events.
                    GameMode_Base.Get().PlayerStatus.modFatigue(DB.DAO.characters.currentChar, 100);
                    GameMode_Base.Get().Player.ManageEvent(new goToVisitTubi());
                    GM.Get().DisableGUI(TubiEnums.GUIType.VISITHOUSE);
                    Tracker.trackEvent("KPI", "Other", "VisitTubi", 1);
                    Tracker.trackEvent("KPI", "Other", "SleepVisitTubi", 1);
                    Debug.Log("Track KPI Speed_Sleep");
                    break;
                case TubiEnums.videoReward.speed_minigame:
                    GameMode_Base.Get().PlayerStatus.modFatigue(DB.DAO.characters.currentChar, 100);
                    Tracker.trackEvent("KPI", "Other", "SleepMinigame", 1);
                    Debug.Log("Track KPI Minigame");

                    Scene scene = SceneManager.GetActiveScene();
                    Debug.Log("Active scene is '" + scene.name + "'.");

                    // The scene is loaded only when Jumper is not already active; before loading,
                    // the loading screen is shown and StorePossibleQuit is called.
                    if (scene.name != "Jumper")
                    {
                        GameMode_Base.Get().ShowSceneLoading();
                        GameMode_Base.Get().DataManager.StorePossibleQuit();
                        SceneManager.LoadScene("Jumper");
                    }
                    break;
            }
            // Runs for every reward, including after a scene load was started.
            this.CloseScreen(false);
        });
    }

    //Freechest
    public void freeChest()
    {
        // A request is sent only when the STORE screen is open on the ChestHall store and has a
        // chest hall; otherwise nothing happens. The reply goes to that chest hall's
        // ProcessPurchaseChest.
        UIStore uiStore = (UIStore)(GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen);
        if (GM.Get().IsScreenOpen(TubiEnums.GUIType.STORE) && UIStore.desiredStore == TubiEnums.StoreType.ChestHall)
        {
            UIChestHall uiChestHall = uiStore.uiChestHall;
            if (uiChestHall != null)
            {
                // A zero-money, zero-hmoney BuyItem of type VIDEOADCHEST, amount 1, for the
                // current character.
                ServerBuyItem item = new ServerBuyItem();
                item.acc = (int)TubiEnums.ServerRequests.BuyItem;
                item.itemid = 0;
                item.amount = 1;
                item.money = 0;
                item.hmoney = 0;
                item.character_id = DB.DAO.characters.currentChar.id;
                item.type = TubiEnums.Itemtype.VIDEOADCHEST;
                GameMode_Base.Get().ActionManager.SendToServer(item, uiChestHall.ProcessPurchaseChest);
            }
        }
    }

    //Regalo
    public void Present()
    {
        // Same zero-cost BuyItem shape as freeChest but typed VIDEOADGIFT, sent through
        // ServerController with GetReward as the reply handler.
        ServerBuyItem item = new ServerBuyItem();
        item.acc = (int)TubiEnums.ServerRequests.BuyItem;
        item.amount = 1;
        item.money = 0;
        item.hmoney = 0;
        item.character_id = DB.DAO.characters.currentChar.id;
        item.type = TubiEnums.Itemtype.VIDEOADGIFT;
        ServerController._instance.SendMessage(item, GetReward);
    }

    /// <summary>
    /// Does nothing on a failed request or a null response; otherwise it decodes a BuyItemResponse.
    /// </summary>
    public void GetReward(string response, bool ok)
    {
        if (ok)
        {
            if (response != null)
            {
                BuyItemResponse resp = ServerController.Decode<BuyItemResponse>(response);
                if (resp.code == (int)TubiEnums.ServerExitCode.Ok)
                {
                    // FOOD is added to the inventory, while HARD and SOFT update the account from
                    // the response's hmoney and money. Each of these fills the PRESENT screen;
                    // other types reach ShowGUI without Init.
                    switch (resp.type)
                    {
                        case TubiEnums.Itemtype.FOOD:
                            Debug.Log(JsonConvert.SerializeObject(resp));
                            GameMode_Base.Get().DataManager.inventory.addItem(resp.itemid, TubiEnums.Itemtype.FOOD, resp.amount);
                            GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(resp.itemid, resp.amount, resp.type, "_ui_open_present_friend_title");
                            break;
                        case TubiEnums.Itemtype.HARD:
                            DB.DAO.accounts.updateCurrency(resp.hmoney, resp.money, TubiEnums.CurrencyItemType.videoad, "Hard_Money VideoAdd");
                            GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(resp.itemid, resp.amount, resp.type, "_ui_open_present_friend_title");
                            break;
                        case TubiEnums.Itemtype.SOFT:
                            DB.DAO.accounts.updateCurrency(resp.hmoney, resp.money, TubiEnums.CurrencyItemType.videoad, "Soft_Money VideoAdd");
                            GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(resp.itemid, resp.amount, resp.type, "_ui_open_present_friend_title");
                            break;
                    }

                    // After any Ok reply the present screen opens, the reward timer is disabled by
                    // event and reward_time is set to 0.
                    GM.Get().ShowGUI(TubiEnums.GUIType.PRESENT);
                    GameMode_EventManager.TriggerEvent(new RewardTimerDisable());
                    GameMode_Base.Get().PlayerStatus.reward_time = 0;
                }
                else
                {
                    // Not-enough-soft or not-enough-hard replies still carry balances, which are
                    // synced into the account; any other code is logged as an error.
                    if (resp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough ||
                        resp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
                    {
                        Debug.Log("actualizamos soft y hard");
                        DB.DAO.accounts.updateCurrency(resp.hmoney, resp.money, TubiEnums.CurrencyItemType.syncAccount, "syncBuyFood");
                    }
                    else
                    {
                        Debug.LogError("Error:" + response);
                    }
                    Debug.Log("Respuesta inesperada del Server");
                }
                // The reward sound plays for every decoded reply, whether it succeeded or not.
                SoundManager.playSound("chest_reward_common", 0f);
            }
        }
    }


}
