/*
 * Runs the client side of an online card duel. Init opens a WebSocketController whose message
 * callback feeds ProcessMessage. ProcessMessage switches on each message's acc field to move the
 * gamestate, turnstate and gamesubstate fields and to pass the data to a UIDuelViewer. Player
 * input comes back through CardDropped, which collects plays in CardsPlayed, and through EndTurn
 * or WinMatch, which send that list and then clear it. Update drives the final countdown that a
 * "hurryup" message starts, and it ends the turn automatically when that countdown runs out. Init
 * must run first, because every send method skips its call while server is null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CardGameController : MonoBehaviour
{
    /// <summary>
    /// Two entries, created and zeroed in Start.
    /// </summary>
    public int[] ShieldValue;
    public List<CardDefinition> hand;
    public int elixir;

    private WebSocketController server;
    /// <summary>
    /// Turn number reported by the server; it stays -1 until a "start", "tirar" or "endPartida"
    /// message sets it.
    /// </summary>
    public int turn = -1;
    /// <summary>
    /// Plays made this turn, with at most one entry per card id; EndTurn and WinMatch send it and
    /// then clear it.
    /// </summary>
    public List<playedcard> CardsPlayed;
    /// <summary>
    /// Set by Resign so that the later "end" message opens the end screen at once.
    /// </summary>
    private bool resign;

    /// <summary>
    /// EndTurn closes the card preview through this handler when previewingcard is true.
    /// </summary>
    public UICardDragHandler previewcarddrager;
    public bool previewingcard;

    /// <summary>
    /// Turn time reported by the server, minus a five second margin.
    /// </summary>
    public float endturnsTime;
    /// <summary>
    /// Realtime mark taken when the last "hurryup" arrived; the countdown shown is timer +
    /// extraTime minus the current realtime.
    /// </summary>
    public float timer;
    public bool tutorial;

    public bool mute;

    public List<DuelCardsReceive.GameActions> actionList;

    public TubiEnums.cardGameState gamestate;
    public TubiEnums.cardGameTurnState turnstate;
    public TubiEnums.cardGameSubState gamesubstate;

    public UIDuelViewer udv;

    /// <summary>
    /// Length of the hurry-up countdown. Start loads it from game balance, and each handled
    /// "hurryup" replaces it with the server's countdown less the measured delay; it is also the
    /// countdown slider's maximum.
    /// </summary>
    public long extraTime = 10;

    private bool tictac_started;

    private void Start()
    {
        extraTime = DB.DAO.game_balance.gb_duel_extra_time.value;

        timer = 0f;
        CardsPlayed = new List<playedcard>();
        resign = false;
        tictac_started = false;

        // The card tutorial counts as active while the account's tutorial_cards value is 0.
        tutorial = TutorialCardGameController.CheckTutorial() == 0;

        ShieldValue = new int[2];
        ShieldValue[0] = 0;
        ShieldValue[1] = 0;

    }

    private void Update()
    {
        // Redraws the countdown while it runs; the slider is only above zero after a "hurryup" set
        // it. Example: a hurryup at realtime 100 with extraTime 10 shows 7 at realtime 103.
        if (timer - Time.realtimeSinceStartup < 0 && udv.time_slider.value > 0)
        {
            activeCountdown(true, timer + extraTime - Time.realtimeSinceStartup);

        }
        //terminar el turno automaticamente si la estoy esperando mas tiempo que un margen
        if (gamestate == TubiEnums.cardGameState.play && turnstate == TubiEnums.cardGameTurnState.harryup)
        {
            // The slider is clamped at its minimum of 0, so once the remaining time goes negative
            // it reads 0. The turn is then ended as automatic with EndTurn(1), and the countdown
            // and any open alert text are cleared.
            if (timer - Time.realtimeSinceStartup < 0 && udv.time_slider.value <= 0)
            {
                activeCountdown(false, 0);
                EndTurn(1);
                if (GM.Get().IsScreenOpen(TubiEnums.GUIType.ALERTTEXT))
                {
                    GM.Get().DisableGUI(TubiEnums.GUIType.ALERTTEXT);
                }
            }
        }
    }

    public void fakeStart()
    {
        if (server != null)
        {
            server.SendReady();
        }
    }

    /// <summary>
    /// The callbacks route every server message to ProcessMessage and every socket error to
    /// ProcessError.
    /// </summary>
    public void Init(UIDuelViewer _udv)
    {
        udv = _udv;

        gamesubstate = TubiEnums.cardGameSubState.waiting_rival;
        gamestate = TubiEnums.cardGameState.waiting;
        // Holds until "start" gives the real turn time; the same five second margin is taken off.
        endturnsTime = DB.DAO.game_balance.gb_duel_turn_time.value - 5;

        server = new WebSocketController(delegate (DuelCardsReceive data)
            {
                ProcessMessage(data);
            },
            delegate (string error)
            {
                ProcessError(error);
            }
        );
        server.Open();
    }

    public void CancelSearch()
    {
        if (server != null)
        {
            // When the player's current state is StateCardsDuel, the duel state is cancelled
            // before the search is cancelled on the server.
            if (GameMode_Base.Get().Player.getCurrentState() is StateCardsDuel)
                ((StateCardsDuel)GameMode_Base.Get().Player.getCurrentState()).cancelDuel();
            server.CancelSearch();
        }
    }

    public void Close()
    {
        if (server != null)
        {
            server.Close();
        }
    }

    public void Resign()
    {
        if (server != null)
        {
            resign = true;
            server.SendResign();
        }
    }

    /// <summary>
    /// An error that arrives after the game has ended is ignored; otherwise the alert's callback
    /// marks the game ended and closes the screen.
    /// </summary>
    private void ProcessError(string message)
    {
        //si no ha acabado el juego, mostrar alerta de error;
        if (gamestate != TubiEnums.cardGameState.end)
        {
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), false,
                delegate(bool okalert)
                {
                    gamestate = TubiEnums.cardGameState.end;
                    udv.CloseScreen();
                });
        }
    }

    /// <summary>
    /// Dispatches on data.acc; a value matching no case is ignored.
    /// </summary>
    private void ProcessMessage(DuelCardsReceive data)
    {
        Debug.Log("data=" + data.acc);

        switch (data.acc)
        {
            case "wait":
                gamesubstate = TubiEnums.cardGameSubState.waiting_rival;
                turnstate = TubiEnums.cardGameTurnState.done;
                if (gamestate == TubiEnums.cardGameState.play && turnstate == TubiEnums.cardGameTurnState.done)
                {
                    udv.waitingOponent();
                }
                break;
            case "start":
                // Enters play with the end-turn button enabled, and takes elixir, hand and the
                // action list from jugadores[0], which this code treats as the local player.
                gamesubstate = TubiEnums.cardGameSubState.preparation;
                timer = 0;
                gamestate = TubiEnums.cardGameState.play;
                turnstate = TubiEnums.cardGameTurnState.waiting;
                activeCountdown(false, 0);
                udv.endTurn.interactable = true;
                udv.endTurnText.text = LocaleManager.getLiteral("_ui_duel_end_turn");
                endturnsTime = data.tiempo_turno - 5;
                elixir = data.jugadores[0].elixir;

                hand = data.jugadores[0].mano;
                actionList = data.actionList;

                turn = data.num_turno;
                udv.startMatch(data);
                Debug.Log("el turno es:" + turn);
                Debug.Log("el tiempo de turno restante es:" + endturnsTime);

                // Ends the turn at once when too little time is left. Example: tiempo_turno 8
                // gives endturnsTime 3, which is below 5, so EndTurn runs when turn > 0.
                if (turn > 0 && endturnsTime < 5)
                {
                    Debug.Log("NO DA TIEMPo:" + endturnsTime);
                    EndTurn();
                }
                break;
            case "tirar":

                // A new turn: the ticking sound and the countdown are cleared, and turnstate
                // becomes animating, so CardDropped and EndTurn refuse input while it stays so.
                turn = data.num_turno;
                gamestate = TubiEnums.cardGameState.play;
                turnstate = TubiEnums.cardGameTurnState.animating;
                SoundManager.StopSound("tictac");
                tictac_started = false;
                timer = 0;
                endturnsTime = data.tiempo_turno - 5;

                elixir = data.jugadores[0].elixir;
                hand = data.jugadores[0].mano;

                SoundManager.playSound("duel_new_card", 0);
                activeCountdown(false, 0);
                udv.startTurn(data);
                break;

            case "endPartida":
                // The last turn's data is shown with the end-turn button disabled and turnstate
                // done.
                udv.endTurn.interactable = false;
                SoundManager.StopSound("tictac");
                tictac_started = false;
                timer = 0;
                endturnsTime = data.tiempo_turno - 5;
                activeCountdown(false, 0);
                gamestate = TubiEnums.cardGameState.play;
                turnstate = TubiEnums.cardGameTurnState.done;
                elixir = data.jugadores[0].elixir;
                hand = data.jugadores[0].mano;
                turn = data.num_turno;
                udv.startTurn(data);

                // Analytics: opBot is 1 when the rival is named "bot", and eloDifference is own
                // elo minus the rival's, so 1200 against 1150 gives 50.
                Tracker.trackEvent("match_finished", "rival", "opBot", data.jugadores[1].name=="bot"?1:0);
                Tracker.trackEvent("match_finished", "rival", "eloDifference", data.jugadores[0].elo-data.jugadores[1].elo);

                break;
            case "end":
                SoundManager.StopSound("tictac");
                activeCountdown(false, 0);
                tictac_started = false;
                // Keeps "end" from being handled twice. The end data is always stored, but the end
                // screen opens here only after a resignation or when the viewer is already waiting
                // for it.
                if (gamestate != TubiEnums.cardGameState.end)
                {
                    server.Close();
                    gamestate = TubiEnums.cardGameState.end;
                    turnstate = TubiEnums.cardGameTurnState.done;
                    udv.setEndGameData(data);
                    if (resign || udv.waitingend)
                    {
                        udv.endGame();
                    }
                }
                break;
            case "rivallisto":
                // Shows the rival as ready unless we are already in waiting_rival with our turn
                // done.
                if (gamesubstate != TubiEnums.cardGameSubState.waiting_rival ||
                    turnstate != TubiEnums.cardGameTurnState.done)
                {
                    udv.rivalReady();
                }
                break;
            case "cancelmatch":
                server.Close();
                SoundManager.StopSound("tictac");
                tictac_started = false;
                gamestate = TubiEnums.cardGameState.end;
                udv.CloseScreen();
                break;
            case "error":
                SoundManager.StopSound("tictac");
                tictac_started = false;
                server.Close();
                // Shows the same alert as ProcessError, but does so even if the game had ended,
                // after closing the socket.
                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                   LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), false,
                   delegate(bool okalert)
                   {
                       gamestate = TubiEnums.cardGameState.end;
                       udv.CloseScreen();
                   });
                break;
            case "hurryup":
                // Only the first "hurryup" of a turn is handled, and only while we still have to
                // play.
                if (gamestate == TubiEnums.cardGameState.play
                    && turnstate != TubiEnums.cardGameTurnState.done
                    && turnstate != TubiEnums.cardGameTurnState.harryup)
                {
                    // t is the absolute gap between the server clock and the message's time,
                    // truncated to a whole number, and it is taken off the countdown. Example:
                    // countdown 10 with a gap of 2 gives extraTime 8.
                    long t = (long)Mathf.Abs(ServerController._instance.GetTime() - data.time);

                    turnstate = TubiEnums.cardGameTurnState.harryup;
                    timer = Time.realtimeSinceStartup;
                    extraTime = data.countdown - t;
                    SoundManager.playSound("tictac", 0);
                    tictac_started = true;
                    activeCountdown(true, extraTime);
                }
                break;
            case "msg":
                Debug.Log("LLEGA un mensaje:" + data.msg + " esta mute:" + mute);
                // Nothing is shown while mute is set.
                if (!string.IsNullOrEmpty(data.msg) && !mute)
                {

                    UIDuelChat chat = GM.Get().GetGUI(TubiEnums.GUIType.DUELCHAT).screen.
                    GetComponent<UIDuelChat>();
                    if (chat != null)
                    {
                        // The text must be a name in duelChatMessage; any other text makes
                        // Enum.Parse throw.
                        TubiEnums.duelChatMessage message =
                        (TubiEnums.duelChatMessage) Enum.Parse(typeof(TubiEnums.duelChatMessage), 
                        data.msg);
                        Debug.Log(message.ToString());
                        chat.selfEmoti(false,message);
                    }
                }
                break;
            case "wishBot":
                {
                    Debug.Log("se nos ha pasado el tiempo, queremos un bot?");
                    GM.Get().ShowGUI(TubiEnums.GUIType.TUBIBOT);
                    // The bot offer screen is given this controller as its target.
                    GM.Get().GetGUI(TubiEnums.GUIType.TUBIBOT).screen.GetComponent<UITubiBot>().init(this);
                    break;
                }
        }
    }

    public void sendMsg(string msg)
    {

        // Only non-empty text is sent.
        if(server != null && msg != null && !string.IsNullOrEmpty(msg) && msg != string.Empty)
        {

            server.SendChat(msg);
        }
    }

    public void searchBot(TubiEnums.BotDificutlty dif)
    {
        if (server != null)
        {
            server.SendBot((int)dif);
        }
    }

    public void searchKeep()
    {
        if (server != null)
        {
            server.SendKeep();
        }
    }

    private void activeCountdown(bool b, float time)
    {
        // Shows or hides the countdown. When shown, the label is rounded up to whole seconds, so
        // 2.1 shows 3, and the slider, ranging from 0 to extraTime, is set to the time.
        if (udv.animSlider != null)
            udv.animSlider.SetActive(b);

        udv.time_slider.maxValue = extraTime;
        udv.time_slider.minValue = 0f;
        if (b)
        {
            udv.time_value.text = Mathf.Ceil(time).ToString();
            udv.time_slider.value = time;
        }
        else
        {
            udv.time_value.text = string.Empty;
            udv.time_slider.value = 0f;
        }
    }
    //Metodo donde ponemos una carta y nos guarda esa posicion para lanzar la accion
    public bool CardDropped(int pos, int idcard, int numSlot)
    {
        //Solo permitir si se puede lanzar!
        if (turnstate == TubiEnums.cardGameTurnState.waiting || turnstate == TubiEnums.cardGameTurnState.harryup)
        {
            playedcard playedcard = new playedcard
            {
                idslot = numSlot,
                idcard = idcard
            };
            // A card id already in CardsPlayed is not added again, yet the call still returns
            // true.
            bool exist = CardsPlayed.Exists(x => x.idcard == playedcard.idcard);
            if (!exist)
            {
                CardsPlayed.Add(playedcard);
            }

            return true;
        }
        return false;
    }

    //Tipos de tirada, si es automatica, solo una tirada, o si es estrategica
    public void EndTurn(int automatic = 0)
    {
        // Sends only once per turn, because this block sets gamesubstate to waiting_rival, which
        // blocks a second send. automatic is 1 when Update's countdown ran out and 0 otherwise.
        if (turnstate == TubiEnums.cardGameTurnState.waiting || turnstate == TubiEnums.cardGameTurnState.harryup)
        {
            if (gamesubstate != TubiEnums.cardGameSubState.waiting_rival)
            {
                gamesubstate = TubiEnums.cardGameSubState.waiting_rival;
                turnstate = TubiEnums.cardGameTurnState.done;
                server.EndTurn(turn,CardsPlayed, automatic);
                CardsPlayed.Clear();

                udv.endTurn.interactable = false;
                udv.endTurnText.text = LocaleManager.getLiteral("_ui_duel_waiting_rival");

                if (previewingcard)
                    previewcarddrager.trigger(false);

                GameMode_EventManager.TriggerEvent(new TutorialEndTurnClickEvent());
            }
        }

        // Reset even when nothing was sent.
        tictac_started = false;

    }
    public void WinMatch()
    {
        // Sends the plays as EndTurn does, but leaves gamesubstate and the end-turn button
        // unchanged.
        if (turnstate == TubiEnums.cardGameTurnState.waiting || turnstate == TubiEnums.cardGameTurnState.harryup)
        {
            turnstate = TubiEnums.cardGameTurnState.done;
            server.WinMatch(turn,CardsPlayed);
            CardsPlayed.Clear();
        }
    }

    public bool enought_elixir(int cost)
    {
        // A cost equal to the elixir is allowed: elixir 3 with cost 3 gives true.
        return (elixir - cost >= 0);
    }

    public void subElixir(int id, int cost)
    {
        elixir -= cost;

        for (int i = 0; i < hand.Count; i++)
        {
            // Only the first card with this id is removed, since one play uses one copy.
            if (hand[i].id == id)
            {
                hand.RemoveAt(i);
                break;
            }
        }

        bool haName = false;
        // After paying, if no remaining card is affordable, the end-turn button effect is switched
        // on. Example: elixir 5 paying 3 leaves 2, so a hand costing 4 and 3 triggers it; an empty
        // hand triggers it too.
        for (int i = 0; i < hand.Count; i++)
        {
            if (hand[i].elixir_cost <= elixir)
            {
                haName = true;
                break;
            }
        }
        if (!haName)
        {
            udv.buttonTurnEffect.SetActive(true);
        }
    }

    /// <summary>
    /// One play: the card id and the slot it was dropped on, as sent by EndTurn and WinMatch.
    /// </summary>
    public struct playedcard
    {
        public int idcard;
        public int idslot;
    }
}
