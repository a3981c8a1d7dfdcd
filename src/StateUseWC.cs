/*
 * Runs the toilet interaction as a timed player state. Entering hides the HUD, home and
 * tutorial-message GUIs, disables the info screen's buttons, starts the toilet animation and plays
 * the curtain. OnUpdate waits until the state has been active longer than peeTime, then applies
 * the bladder result and sends the player a goToIdle event; OnExit restores the GUIs and buttons
 * and hides the curtain. Idle animator events lock and unlock the state.
 */
using System.Collections.Generic;
using UnityEngine;

public class StateUseWC : BaseLogedState {
    public static string Name;
    private float _swipedistance = 0.5f;
    private float _currentswipedistance;
    /// <summary>
    /// Seconds the state must stay active before the toilet use completes.
    /// </summary>
    private const float peeTime = 6f;
    private bool isReadyToWalk = false;
    private float startTime;

    public StateUseWC() {
        Name = "UseWC";
        Priority = 1;
        Reset();
    }

    public override void Reset() {
        Locked = false;
        BlocksPopUps = false;
    }

    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);
        // Added in Init and removed in OnDestroy, so Locked tracks idle events even while another
        // state is current.
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnAnimatorEvent(AnimatorEvent e){
        Debug.Log("OnAnimatorEvent " + e.listenerType.GetType().Name);
        if(e.listenerType.GetType() == typeof(AnimationListenerIdle)){
            if(e.animatorEventType == TubiEnums.AnimatorEventType.ENTER){
                Locked = false;
            }
            if(e.animatorEventType == TubiEnums.AnimatorEventType.EXIT){
                Locked = true;
            }
        }
    }

    /// <summary>
    /// Outside the bladder tutorial step this sends an ADDBLADDER action worth 1 through the event
    /// system. During that step it sets bladder straight to 100 and advances the tutorial, and no
    /// action is sent.
    /// </summary>
    private void completePee(){
        if(TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Bladder){
            List<ActionParameter> actionParameters = new List<ActionParameter>();
            actionParameters.Add(new ActionParameter(TubiEnums.ParameterId.VALUE, TubiEnums.ParameterId.VALUE.ToString(), 1));
            GameAction action = new GameAction( TubiEnums.ActionType.ADDBLADDER, "Mear", actionParameters, ServerController._instance.GetTime(), GameMode_Base.Get().PlayerStatus.getStatus() );
            GameMode_EventManager.TriggerEvent( new DataChangeValuesEvent(action));
        }else{
            DB.DAO.characters.currentChar.bladder = 100;
            TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Bladder);
        }
        HouseController controller = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
    }

    public override void OnEnter() {
        base.OnEnter();
        _currentswipedistance = 0;

        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        interactablebuttons(false);
        m_anim_manager.UseWC();


        HouseController controller = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        // The curtain object is activated before its animation plays; OnExit deactivates it.
        controller.wc_courtain.gameObject.SetActive(true);
        controller.wc_courtain.Play("cortinaWC");

    }

    public override void OnExit() {
        base.OnExit();
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
        interactablebuttons(true);

        HouseController controller = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        controller.wc_courtain.gameObject.SetActive(false);
    }

    public override void OnUpdate(float dt) {

        base.OnUpdate(dt);

        // activeTime is kept by the base state. Once it passes 6 seconds, the bladder result is
        // applied and the player receives a goToIdle event.
        if(activeTime > peeTime)
        {                
            completePee();
            GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
        }
    }

    public override void ManageEvent(BaseEvent eEvent) {
        base.ManageEvent(eEvent);

    }

    public override string GetName() {
        return Name;
    }

    /// <summary>
    /// Sets the enabled flag of each Button found under the info screen. Parameterless
    /// GetComponentsInChildren skips inactive objects, so buttons hidden at call time keep their
    /// flag.
    /// </summary>
    public void interactablebuttons(bool b){
        var buttons = GM.Get().GetGUI(TubiEnums.GUIType.TUBIINFO).screen.GetComponentsInChildren<UnityEngine.UI.Button>();
        foreach (var i in buttons)
        {
            i.enabled = b;
        }
    }

}
