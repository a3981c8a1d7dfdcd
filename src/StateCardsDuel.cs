/*
 * Runs the card-duel screen state. Entering it changes the music and hides the HUD, HOME and
 * TUBIINFO panels and the house module. It then sends a duel request at once, shows the waiting
 * screen or shows the pre-duel screen, depending on card-tutorial progress. onStartBattle builds a
 * ServerStartDuel request from the saved deck and the current character's stats, and passes
 * ProcessStartDuel to the server call as its callback. ProcessStartDuel either configures the
 * match connection and swaps PREDUEL for CARDSDUEL, or shows an error alert. The cancelduel flag
 * is cleared by each request and set by cancelDuel, and it decides whether a late success response
 * is acted on.
 */
using UnityEngine;
using DB;
using UnityEngine.UI;
using TMPro;
using GameAnalyticsSDK;

public class StateCardsDuel : BaseLogedState
{
    /// <summary>
    /// Name is static, so every instance shares it; the constructor sets it and GetName returns it.
    /// </summary>
    public static string Name;
    public GameObject UnlockPanel;

    private TubiEnums.RoomType currentroom;


    /// <summary>
    /// cancelDuel sets this, and it is cleared right before each start-duel request is sent; while
    /// it is true, ProcessStartDuel skips the match setup and the screen swap.
    /// </summary>
    private bool cancelduel;

    public StateCardsDuel()
    {
        Name = "CardsDuel";
        Priority = 1;
        Reset();
    }

    public override void Reset()
    {
        Locked = false;
        BlocksPopUps = false;
    }
    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);

    }

    void OnDestroy()
    {

    }

    public override void OnEnter()
    {
        base.OnEnter();
        SoundManager.setCurrentMusic("duel_starts");
        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);

        // The cast yields null when GetModule returns null, so the null check lets the state run
        // without a house module.
        HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (hController != null)
        {
            hController.gameObject.SetActive(false);

        }

        // A value of 0 takes the tutorial path; any other value shows the pre-duel screen instead.
        if (DAO.accounts.userAccount.tutorial_cards == 0)
        {

            int currenttutorial = 1;
            // When the ap_tutorial record is missing, one with value 1 is saved so the later reads
            // in onStartBattle and ProcessStartDuel find it.
            if (DAO.account_progress.getByid("ap_tutorial") != null)
            {
                currenttutorial = DAO.account_progress.getByid("ap_tutorial").value;
            }
            else
            {
                Caccount_progress cap = new Caccount_progress();
                cap.id = "ap_tutorial";
                cap.value = 1;
                DAO.account_progress.save(cap);
                currenttutorial = 1;
            }

            int numtutorials = DAO.tutorial.numtutorials();
            // Example: with 3 tutorials, progress 1 or 2 starts a bot duel at once with no friend,
            // while progress 3 or more shows the waiting screen.
            if (currenttutorial < numtutorials)
            {
                onStartBattle(string.Empty);
            }
            else
            {
                GM.Get().ShowGUI(TubiEnums.GUIType.DUELWAITING);

            }

        }
        else
        {
            GM.Get().ShowGUI(TubiEnums.GUIType.PREDUEL);
        }


    }
    /// <summary>
    /// Every duel result screen is hidden whichever one was shown, then the panels hidden in
    /// OnEnter are shown again and the house is reactivated.
    /// </summary>
    public override void OnExit()
    {
        base.OnExit();
        GM.Get().DisableGUI(TubiEnums.GUIType.CARDSDUEL);
        GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELWIN);
        GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELLOSE);
        GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELREWARD);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

        HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (hController != null)
        {
            hController.gameObject.SetActive(true);
        }
    }
    public override void OnUpdate(float dt)
    {

    }
    public override void ManageEvent(BaseEvent eEvent)
    {
        base.ManageEvent(eEvent);
    }

    public override string GetName()
    {
        return Name;
    }

    /// <summary>
    /// An empty friend_id leaves the request's friend_id null; any other value is copied in. Both
    /// branches build the same request and register ProcessStartDuel as the reply handler; only the
    /// tutorial branch logs and tracks the tutorial start.
    /// </summary>
    public void onStartBattle(string friend_id)
    {
        Tracker.trackFirstTimeUX(GAProgressionStatus.Complete, "00110_ftueGotoGamingRoom");
        Tracker.trackEvent("tubi_action","play", string.Empty);

        // Falls back to deck 1 when no currentdeck preference has been saved.
        int currentdeck = PlayerPrefs.GetInt("currentdeck", 1);
        // The static UIDuelViewer fields are set before the request so the duel view can read the
        // current character's ids.
        UIDuelViewer.currentCharID = DAO.characters.currentChar.id;
        UIDuelViewer.currentYoutuberID = DAO.characters.currentChar.youtubers_list_id;

        if (DAO.accounts.userAccount.tutorial_cards == 0)
        {
            int currenttutorial = 1;
            if (DAO.account_progress.getByid("ap_tutorial") != null)
            {
                currenttutorial = DAO.account_progress.getByid("ap_tutorial").value;
            }
            Debug.Log("Tutorial de cartas numero:"+currenttutorial);
            // Example: progress 2 gives (2 + 1) * 100 = 300, formatted as 00300, so the event id
            // is 00300_ftueToturialDuel02.
            Tracker.trackFirstTimeUX(GAProgressionStatus.Start, ((currenttutorial + 1) * 100).ToString("00000") + "_ftueToturialDuel" + currenttutorial.ToString("00"));
            ServerStartDuel startDuelRequest = new ServerStartDuel();
            startDuelRequest.acc = (int)TubiEnums.ServerRequests.StartDuel;
            startDuelRequest.deckid = currentdeck;
            startDuelRequest.hunger = (int)DAO.characters.currentChar.hunger;
            startDuelRequest.hygiene = (int)DAO.characters.currentChar.hygiene;
            startDuelRequest.bladder = (int)DAO.characters.currentChar.bladder;
            startDuelRequest.happiness = (int)DAO.characters.currentChar.happiness;
            startDuelRequest.fatigue = (int)DAO.characters.currentChar.fatigue;
            startDuelRequest.wellness = (int)DAO.characters.currentChar.wellness;
            startDuelRequest.charid = DAO.characters.currentChar.id;

            startDuelRequest.friend_id = null;
            if (friend_id!=string.Empty)
            {
                startDuelRequest.friend_id = friend_id;
            }

            Debug.Log("El tutorial esta en:" + TutorialManager.GetCurrentTutorial());
            // bot is 1 while tutorial_cards is 0, and 0 otherwise.
            if (DAO.accounts.userAccount.tutorial_cards == 0)
            {
                startDuelRequest.bot = 1;
            }
            else
            {
                startDuelRequest.bot = 0;
            }
            // Clearing the flag here means a cancel from an earlier attempt does not suppress this
            // request's response.
            cancelduel = false;
            GameMode_Base.Get().ActionManager.SendToServer(startDuelRequest, ProcessStartDuel);
        }
        else
        {
            ServerStartDuel startDuelRequest = new ServerStartDuel();
            startDuelRequest.acc = (int)TubiEnums.ServerRequests.StartDuel;
            startDuelRequest.deckid = currentdeck;
            startDuelRequest.hunger = (int)DAO.characters.currentChar.hunger;
            startDuelRequest.hygiene = (int)DAO.characters.currentChar.hygiene;
            startDuelRequest.bladder = (int)DAO.characters.currentChar.bladder;
            startDuelRequest.happiness = (int)DAO.characters.currentChar.happiness;
            startDuelRequest.fatigue = (int)DAO.characters.currentChar.fatigue;
            startDuelRequest.wellness = (int)DAO.characters.currentChar.wellness;
            startDuelRequest.charid = DAO.characters.currentChar.id;
            startDuelRequest.friend_id = null;
            if (friend_id != string.Empty)
            {
                startDuelRequest.friend_id = friend_id;
            }
            if (DAO.accounts.userAccount.tutorial_cards == 0)
            {
                startDuelRequest.bot = 1;
            }
            else
            {
                startDuelRequest.bot = 0;
            }
            cancelduel = false;
            GameMode_Base.Get().ActionManager.SendToServer(startDuelRequest, ProcessStartDuel);
        }
    }

    /// <summary>
    /// Destroys the ParticleSystem components, not their GameObjects, under the CARDSDUEL screen;
    /// passing true includes inactive children.
    /// </summary>
    private void cleanParticles()
    {
        ParticleSystem[] particles = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.gameObject.GetComponentsInChildren<ParticleSystem>(true);

        foreach (ParticleSystem particle in particles)
        {
            GameObject.Destroy(particle);

        }
    }

    /// <summary>
    /// Only sets the flag. The request already sent still completes, and ProcessStartDuel then
    /// skips the match setup.
    /// </summary>
    public void cancelDuel()
    {
        cancelduel = true;
    }

    /// <summary>
    /// The response is decoded only when ok is true and response is non-null; every other case goes
    /// to the alert branch at the end.
    /// </summary>
    public void ProcessStartDuel(string response, bool ok)
    {
        if (ok && response != null)
        {
            StartDuelResponse startDuelResponse = ServerController.Decode<StartDuelResponse>(response);
            if (startDuelResponse.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                // A cancelled duel gets neither the match setup nor an alert, and the screens stay
                // as they are.
                if (!cancelduel)
                {
                    string host = startDuelResponse.address;
                    int port = startDuelResponse.port;
                    string debugStr = startDuelResponse.gameid;
                    int numtutorials = DAO.tutorial.numtutorials();
                    int currenttutorial = 1;
                    if (DAO.account_progress.getByid("ap_tutorial") != null)
                    {
                        currenttutorial = DAO.account_progress.getByid("ap_tutorial").value;
                    }
                    else
                    {
                        Caccount_progress cap = new Caccount_progress();
                        cap.id = "ap_tutorial";
                        cap.value = 1;
                        DAO.account_progress.save(cap);
                        currenttutorial = 1;
                    }
                    // Example with 3 tutorials: tutorial_cards 1, or progress 4, configures a
                    // normal match with tutorial id 0. With tutorial_cards 0, progress 2 or
                    // exactly 3 configures a tutorial match with that id.
                    if (DAO.accounts.userAccount.tutorial_cards == 1 || currenttutorial  > numtutorials)
                    {
                        WebSocketController.ConfigureMatch(host, port, debugStr, false,0);
                    }
                    else
                    {
                        int currenttutorial_id = DAO.account_progress.getByid("ap_tutorial").value;
                        WebSocketController.ConfigureMatch(host, port, debugStr, true, currenttutorial_id);
                    }

                    GM.Get().DisableGUI(TubiEnums.GUIType.PREDUEL);
                    GM.Get().ShowGUI(TubiEnums.GUIType.CARDSDUEL);

                }
            }
            else
            {

                Debug.Log("error code=" + startDuelResponse.code);
                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);

                // Players still in the card tutorial are sent back to idle in the playroom after
                // the alert; others stay where they are.
                if (DAO.accounts.userAccount.tutorial_cards == 0)
                {
                    GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
                    HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
                    hController.ChangeRoom(TubiEnums.RoomType.Playroom);
                }

            }
        }
        else
        {

            // Reached when the call fails or returns no body; it is handled like a server error
            // code.
            Debug.Log("response no ok");

            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);

            Debug.Log("No hay sesion, servidor no Disponible.");

            if (DAO.accounts.userAccount.tutorial_cards == 0)
            {
                GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
                HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
                hController.ChangeRoom(TubiEnums.RoomType.Playroom);
            }
        }
    }


}
