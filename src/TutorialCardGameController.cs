/*
 * Runs the card-duel tutorial as a static coroutine that walks numbered steps read from the
 * tutorial table. For each step it freezes the duel view and applies each row's action: a dialog,
 * a pointing hand, a lit line or the end. It then waits for the game event named by the step's
 * first row, whose handler NextStep only sets a flag that the coroutine polls. Between steps it
 * hides the message, removes the hand and unsubscribes all listeners. When the loop ends it
 * records progress in account_progress and, after the last tutorial, frees the duel view.
 */
using System;
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using DB;
using Newtonsoft.Json;
using TMPro;


public class TutorialCardGameController : MonoBehaviour
{
    private static TubiEnums.CardTutorialSteps currentstate;
    /// <summary>
    /// The single pointing hand on screen; InstantiateHand and InstantiateHandDrag replace it, and
    /// DestroyHand removes it.
    /// </summary>
    static GameObject mano = null;
    /// <summary>
    /// Current step number, starting at 1 and rising by one on each pass of the loop.
    /// </summary>
    static int step;
    /// <summary>
    /// Set by NextStep when the awaited event fires, and cleared after each step.
    /// </summary>
    static bool nextstep;
    /// <summary>
    /// True while a tutorial runs; an Endtutorial row clears it.
    /// </summary>
    public static bool enabled;

    static Vector2 inipos;

    public static bool tutorialenable()
    {
        return enabled;
    }

    /// <summary>
    /// Start and end of the drag animation, kept so MoveComplete can restart it.
    /// </summary>
    private static Transform sinipos;
    private static Transform sendpos;

    /// <summary>
    /// An IEnumerator meant to run as a coroutine. The tutorial argument selects which rows are
    /// read, and its number is also used for the saved progress.
    /// </summary>
    public static IEnumerator InitTutorial(int tutorial)
    {
        //Esperar 1 seg inicial
        yield return new WaitForSeconds(1);

        step = 1;
        bool end = false;
        enabled = true;
        nextstep = false;

        // The UIDuelViewer is read once from the CARDSDUEL screen, and every step adapts that
        // view.
        UIDuelViewer uidv = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();

        while (!end)
        {
            // Rows of the current step; a step can hold several rows, each with its own action.
            List<Ctutorial> tuto = DB.DAO.tutorial.fillBytutorialStep(tutorial, step);
            bool iluminate = false;
            int slotini = 0;
            int slotend = 0;
            TubiEnums.duelside slotiniduelside = TubiEnums.duelside.hand;
            TubiEnums.duelside slotendduelside = TubiEnums.duelside.hand;
            // iluminate, once set by an IluminateLine row, stays true for the step's later rows,
            // because it is only reset when the next step begins.
            TubiEnums.tutorialNextStep nextstepway = TubiEnums.tutorialNextStep.Click;

            uidv.tutorialfreezeAll();
            Debug.Log("listado de acciones de este turno:" + tuto.Count);
            for (int i = 0; i < tuto.Count; i++)
            {
                if (tuto != null && (tuto).Count > i)
                {

                    Ctutorial ctut = tuto[i];
                    // Action, nextstep and both duel sides are stored as enum names; Enum.Parse
                    // throws on a name outside its enum.
                    TubiEnums.tutorialAction action =
                    (TubiEnums.tutorialAction)Enum.Parse(typeof(TubiEnums.tutorialAction), ctut.action);
                    nextstepway =
                    (TubiEnums.tutorialNextStep)Enum.Parse(typeof(TubiEnums.tutorialNextStep), ctut.nextstep);
                    slotini = ctut.slotini;
                    slotend = ctut.slotend;
                    slotiniduelside =
                    (TubiEnums.duelside)Enum.Parse(typeof(TubiEnums.duelside), ctut.slotiniduelside);
                    slotendduelside =
                    (TubiEnums.duelside)Enum.Parse(typeof(TubiEnums.duelside), ctut.slotendduelside);

                    Debug.Log("Accion!:" + JsonConvert.SerializeObject(tuto));

                    switch (action)
                    {
                        case TubiEnums.tutorialAction.Endtutorial:
                            enabled = false;
                            end = true;
                            Debug.Log("Endtutorial");
                            // continue moves on to the next row, so an Endtutorial row skips its
                            // tutorialAdaptTable call; end then also skips the wait below.
                            continue;
                        case TubiEnums.tutorialAction.PositionCard:
                            Debug.Log("PositionCard");
                            break;
                        case TubiEnums.tutorialAction.Showdialog:
                            ShowDialog(ctut.text, ctut.positionx, ctut.positiony, (ctut.invert == 1));
                            Debug.Log("Showdialog");
                            break;
                        case TubiEnums.tutorialAction.Showhand:
                            // "Drag" rows animate between two slots found by getPosition; any
                            // other hand type plays that animation state at a fixed position.
                            if (ctut.handtype == "Drag")
                            {
                                Transform ini = getPosition(slotini, slotiniduelside, uidv);
                                Transform endTransform = getPosition(slotend, slotendduelside, uidv);
                                InstantiateHandDrag(ctut.handtype, ini, endTransform);
                            }
                            else
                            {
                                InstantiateHand(ctut.handtype, ctut.positionx, ctut.positiony);
                            }
                            Debug.Log("ShowHand");
                            break;
                        case TubiEnums.tutorialAction.IluminateLine:
                            iluminate = true;
                            Debug.Log("IluminarCarril");
                            break;
                        case TubiEnums.tutorialAction.Empty:
                            Debug.Log("Empty-.. waiting");
                            break;
                    }
                    uidv.tutorialAdaptTable(nextstepway, slotini, slotend, slotiniduelside, slotendduelside, iluminate);
                }
                else
                {
                    end = true;
                    enabled = false;
                }
            }
            // Only the first row's nextstep decides which event ends the step, and the loop below
            // polls every 0.1 s until NextStep sets the flag.
            if (tuto.Count > 0 && !end)
            {
                if (tuto != null)
                {
                    TubiEnums.tutorialNextStep nexxt =
                        (TubiEnums.tutorialNextStep)Enum.Parse(typeof(TubiEnums.tutorialNextStep),
                            tuto[0].nextstep);
                    switch (nexxt)
                    {
                        case TubiEnums.tutorialNextStep.Click:
                            Debug.Log("Enablamos el TutorialClickEvent");
                            GameMode_EventManager.AddListener<TutorialClickEvent>(NextStep);
                            break;
                        case TubiEnums.tutorialNextStep.ClickCard:
                            Debug.Log("Enablamos el TutorialClickCardEvent");
                            GameMode_EventManager.AddListener<TutorialClickCardEvent>(NextStep);
                            break;
                        case TubiEnums.tutorialNextStep.EndTurnClick:
                            Debug.Log("Enablamos el TutorialEndTurnClickEvent");
                            GameMode_EventManager.AddListener<TutorialEndTurnClickEvent>(NextStep);
                            break;
                        case TubiEnums.tutorialNextStep.LeaveCard:
                            Debug.Log("Enablamos el TutorialLeaveCardEvent");
                            GameMode_EventManager.AddListener<TutorialLeaveCardEvent>(NextStep);
                            break;
                        case TubiEnums.tutorialNextStep.EndOfTurn:
                            Debug.Log("Enablamos el TutorialLeaveCardEvent");
                            GameMode_EventManager.AddListener<TutorialEndOfTurnEvent>(NextStep);
                            break;
                    }
                    while (!nextstep)
                    {
                        yield return new WaitForSeconds(0.1f);
                    }
                }
            }
            else if (step > 25)
            {
                end = true;
                uidv.tutorialFreeGui();
            }

            nextstep = false;

            DisableMessage();
            DestroyHand();
            step++;

            Debug.Log("Disablamos Eventos");

            // All five listeners are removed whichever one was added, so none stays subscribed
            // into the next step.
            GameMode_EventManager.RemoveListener<TutorialClickEvent>(NextStep);
            GameMode_EventManager.RemoveListener<TutorialClickCardEvent>(NextStep);
            GameMode_EventManager.RemoveListener<TutorialEndTurnClickEvent>(NextStep);
            GameMode_EventManager.RemoveListener<TutorialLeaveCardEvent>(NextStep);
            GameMode_EventManager.RemoveListener<TutorialEndOfTurnEvent>(NextStep);

            // Yields one frame between steps.
            yield return null;
        }

        // The first completion creates the ap_tutorial record with value 1; later completions
        // report FTUE progress and set value to the next tutorial number.
        if (DAO.account_progress.getByid("ap_tutorial") == null)
        {
            Caccount_progress p = new Caccount_progress();
            p.id = "ap_tutorial";
            p.value = 1;
            DAO.account_progress.save(p);
        }
        else
        {
            if (tutorial != 6)
            {
                // Event name example: tutorial 2 gives "00300_ftueTutorialDuel02". Tutorial 6 is
                // not reported.
                Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete,
                    ((tutorial + 1) * 100).ToString("00000") + "_ftueTutorialDuel" + tutorial.ToString("00"),
                    string.Empty);
            }

            DAO.account_progress.getByid("ap_tutorial").value = tutorial + 1;
        }

        int MAXTUTORIAL = DAO.tutorial.numtutorials();
        Debug.Log("Tenemos estos tutoriales:" + MAXTUTORIAL);
        // Once the finished tutorial number reaches the tutorial count, the account is marked as
        // done with card tutorials and the view is freed; CheckTutorial then returns 1.
        if (tutorial >= MAXTUTORIAL)
        {
            DAO.accounts.userAccount.tutorial_cards = 1;
            DAO.accounts.save(DAO.accounts.userAccount);
            uidv.tutorialFreeGui();
        }
    }


    /// <summary>
    /// Slots 1 to 3 pick index 0 to 2 of the own, hand or opponent slot list. Slot 4 is always hand
    /// slot index 3 whatever the side, and any other slot gives null.
    /// </summary>
    private static Transform getPosition(int slotend, TubiEnums.duelside slotendduelside, UIDuelViewer uidv)
    {
        Transform endpos = null;

        switch (slotend)
        {
            case 1:
                switch (slotendduelside)
                {
                    case TubiEnums.duelside.own:
                        endpos = uidv.cardsManager.playerSlots[0].transform;
                        break;
                    case TubiEnums.duelside.hand:
                        endpos = uidv.cardsManager.handSlots[0].transform;
                        break;
                    case TubiEnums.duelside.oponent:
                        endpos = uidv.cardsManager.rivalSlots[0].transform;
                        break;
                }
                break;
            case 2:
                switch (slotendduelside)
                {
                    case TubiEnums.duelside.own:
                        endpos = uidv.cardsManager.playerSlots[1].transform;
                        break;
                    case TubiEnums.duelside.hand:
                        endpos = uidv.cardsManager.handSlots[1].transform;
                        break;
                    case TubiEnums.duelside.oponent:
                        endpos = uidv.cardsManager.rivalSlots[1].transform;
                        break;
                }
                break;
            case 3:
                switch (slotendduelside)
                {
                    case TubiEnums.duelside.own:
                        endpos = uidv.cardsManager.playerSlots[2].transform;
                        break;
                    case TubiEnums.duelside.hand:
                        endpos = uidv.cardsManager.handSlots[2].transform;
                        break;
                    case TubiEnums.duelside.oponent:
                        endpos = uidv.cardsManager.rivalSlots[2].transform;
                        break;
                }
                break;
            case 4:
                endpos = uidv.cardsManager.handSlots[3].transform;
                break;
        }

        return endpos;
    }

    /// <summary>
    /// Handler for every awaited event; it only raises the flag that the coroutine polls.
    /// </summary>
    private static void NextStep(GameEvent eEvent)
    {
        Debug.Log("NextSTEP!!!!!!!!!");
        nextstep = true; 
    }

    private static void ShowDialog(string text, int x, int y, bool invert)
    {

        CanvasLoader bocadillo = GM.Get().GetGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        if (bocadillo != null)
        {
            // The text and position are stored first, then the message is shown.
            UITutorialBocadillo.setNextMessage(text, x, y, invert);
            bocadillo.screen.GetComponent<UITutorialBocadillo>().ShowMessage();
        }
    }

    private static void InstantiateHand(string state, int posx, int posy)
    {
        //Destruimos anterior mano (por si acaso!)
        DestroyHand();

        GameObject p = TSResources.GUI.Tutorial.HandTutorialDuel.Load();
        //instanciamos la nueva mano
        mano = UnityEngine.Object.Instantiate(p,new Vector3(posx,posy,0),Quaternion.identity);

        CanvasLoader handsCanvasLoader = GM.Get().GetGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        if (handsCanvasLoader != null)
        {
            mano.transform.SetParent(handsCanvasLoader.screen.GetComponent<UITutorialBocadillo>().transform,true);
        }

        // Scale and local position are set after parenting, so posx and posy count in the message
        // canvas's local space.
        mano.transform.localScale = new Vector2(60f, 60f);
        mano.transform.localPosition = new Vector3(posx, posy, 0);
        mano.GetComponent<Animator>().Play(state);
    }
    private static void InstantiateHandDrag(string state, Transform inipos, Transform endpos)
    {
        //Destruimos anterior mano (por si acaso!)
        DestroyHand();

        //instanciamos la nueva mano
        GameObject p = TSResources.GUI.Tutorial.HandTutorialDuelDrag.Load();
        mano = UnityEngine.Object.Instantiate(p,
            new Vector3(inipos.position.x, inipos.position.y, 0), Quaternion.identity);

        sinipos = inipos;
        sendpos = endpos;

        CanvasLoader handsCanvasLoader = GM.Get().GetGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        if (handsCanvasLoader != null)
        {
            mano.transform.SetParent(handsCanvasLoader.screen.GetComponent<UITutorialBocadillo>().transform,true);
        }
        // The hand starts on the start slot, and LeanTween moves it to the end slot in 1.5 s with
        // a quadratic ease-in.
        mano.transform.localScale = new Vector2(1.5f, 1.5f);
        mano.transform.position = new Vector2(inipos.position.x, inipos.position.y);

        LeanTween.move(mano, endpos, 1.5f).setEaseInQuad().setOnComplete(MoveComplete);

    }

    /// <summary>
    /// Loops the drag animation: it jumps back to the start and tweens again with itself as the
    /// completion callback, so it repeats until DestroyHand cancels it.
    /// </summary>
    private static void MoveComplete()
    {
        mano.transform.position = new Vector2(sinipos.transform.position.x, 
            sinipos.transform.position.y);
        LeanTween.move(mano, sendpos, 1.5f).setEaseInQuad().setOnComplete(MoveComplete);
    }

    private static void DestroyHand()
    {
        if(mano != null)
        {
            Debug.Log("destruimos mano");
            // Tweens are cancelled before destroying, so MoveComplete is not called on a destroyed
            // hand.
            LeanTween.cancel(mano);
            UnityEngine.Object.Destroy(mano);
        }
    }
    private static void DisableMessage()
    {
        CanvasLoader bocadillo = GM.Get().GetGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        if (bocadillo != null)
        {
            bocadillo.screen.GetComponent<UITutorialBocadillo>().HideTempMessage();
        }
    }
    /// <summary>
    /// 0 means the card tutorial is still to be done; InitTutorial sets 1 after the last tutorial.
    /// </summary>
    public static int CheckTutorial()
    {
        return DAO.accounts.userAccount.tutorial_cards;
    }
}
