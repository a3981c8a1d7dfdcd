/*
 * Sets up the house scene: it picks the starting room from the current character's stage and fills
 * in the player and event-system references from the spawner. It then either sends the player to
 * character creation or, for an account whose isnew flag is 2, requests a full server sync.
 * FinishCustomScene advances needs by the time passed since the last login on the server clock. It
 * then initialises the table, deck and chest props where they are placed, starts purchasing and
 * hides the loading screen. A sync response clears the flag, stores data and reloads the first
 * loaded scene.
 */
using System;
using DB;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMode_House : GameMode_Base
{
    /// <summary>
    /// Set to false while a full server sync is pending; nothing in this class sets it back to
    /// true.
    /// </summary>
    public bool isready = true;

    public override void InitializeCustomScene()
    {
        HouseController houseController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        // Stage 1 characters open in the LevelUp room; every other stage opens in the Playroom.
        if (DAO.characters.currentChar.stage == 1)
        {
            houseController.ChangeRoom(TubiEnums.RoomType.LevelUp);
        }
        else
        {
            houseController.ChangeRoom(TubiEnums.RoomType.Playroom);
        }
    }

    public override bool InitializeCustomManagers()
    {
        Tracker.trackFirstTimeUX(GAProgressionStatus.Complete, "00007_loadHouse", string.Empty);
        Debug.Log("RELLENANDOOOO PLAYER!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        m_player = SpawnerManager.Pawn;
        m_EventSystem = SpawnerManager.EventSystem;
        Player.Init();

        // An account with no characters and no pending sync is sent to character creation, and the
        // method returns false instead of true.
        if (DAO.characters.fill().Count == 0 && DAO.accounts.userAccount.isnew != 2)
        {
            GameMode_Base.Get().Player.ManageEvent(new CreateTubiEvent(1));
            return false;
        }

        // An isnew value of 2 asks the server for all player data; the response handler below
        // reloads the scene once it arrives.
        if (DAO.accounts.userAccount.isnew == 2)
        {
            isready = false;
            ServerSyncPlayer syncPlayer = new ServerSyncPlayer(true);
            syncPlayer.acc = (int)TubiEnums.ServerRequests.SyncPlayerData;
            syncPlayer.sync = TubiEnums.syncplayer.all;
            GameMode_Base.Get().ActionManager.SendToServer(syncPlayer, new Action<string, bool>(processSyncPlayerResponse));
        }
        return true;
    }

    /// <summary>
    /// Hands the response to ActionManager first, then clears isnew to 0 so the next load does not
    /// sync again, and stores data before reloading the scene at index 0 by name.
    /// </summary>
    public void processSyncPlayerResponse(string response, bool ok)
    {
        Debug.Log("ha llegado la respuesta.");
        GameMode_Base.Get().ActionManager.processSyncPlayerResponse(response, ok);
        DAO.accounts.userAccount.isnew = 0;
        GameMode_Base.Get().DataManager.StorePossibleQuit();
        SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
    }

    public override void FinishCustomScene()
    {
        Debug.Log("FINISHCUSTOMSCENE");
        long lastTime = ServerController._instance.getLastTime();
        Debug.Log("el last login fue en :" + lastTime);
        Debug.Log("y la hora de ahora es:" + ServerController._instance.GetTime());
        // This system-clock time is only logged; the stat advance below uses the server clock
        // alone.
        TimeSpan sinceEpoch = DateTime.UtcNow - new DateTime(1970, 1, 1);
        long systemTime = (long)sinceEpoch.TotalSeconds;
        Debug.Log("La hora del systema interno es:" + systemTime);

        // Elapsed server seconds divided by 60 give minutes, e.g. 7200 s away gives 120 minutes;
        // AdvanceStats ignores negatives and caps the value at one day.
        GameMode_Base.Get().PlayerStatus.AdvanceStats((ServerController._instance.GetTime() - lastTime) / 60f);

        // A prop is initialised only when the decorations module exists, the anchor holds a child
        // and that child carries the expected component.
        Module_Decorations decorations = GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations;
        if (decorations != null)
        {
            DecorationAnchor anchor = decorations.getDecorationAnchor(TubiEnums.DecoFamily.playroom_table);
            if (anchor.childObject != null)
            {
                GamePropTable table = anchor.childObject.GetComponent<GamePropTable>();
                if (table != null)
                {
                    table.Init();
                }
            }

            anchor = decorations.getDecorationAnchor(TubiEnums.DecoFamily.playroom_decks);
            if (anchor.childObject != null)
            {
                GamePropDeck deck = anchor.childObject.GetComponent<GamePropDeck>();
                if (deck != null)
                {
                    deck.Init();
                }
            }

            anchor = decorations.getDecorationAnchor(TubiEnums.DecoFamily.playroom_chest);
            if (anchor.childObject != null)
            {
                GamePropChest chest = anchor.childObject.GetComponent<GamePropChest>();
                if (chest != null)
                {
                    chest.Init();
                }
            }
        }

        Debug.Log("InitializePurchasing house");
        Purchaser.instance.Init();
        HideSceneLoading();
    }
}
