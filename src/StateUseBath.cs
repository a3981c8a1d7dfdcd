/*
 * Runs the bath interaction as a player state. Entering swaps the house GUIs for the shower GUI,
 * undresses the character, registers swipe handlers on the pawn's collider and registers click
 * handlers on the sponge and shower props. A sponge click sets the soap flag: OnUpdate then drags
 * the sponge with the held pointer, and OnSwipe marks cells of a 3x5 grid over the character,
 * sending a hygiene action for each newly touched cell and spawning bubbles as swipe value builds
 * up. A shower click sets the shower flag: OnUpdate then drags the clamped shower head and
 * periodically cleans bubbles by column. Releasing the pointer ends either tool, and OnExit undoes
 * the setup.
 */
using System.Collections.Generic;
using UnityEngine;

public class StateUseBath : BaseLogedState {
    public static string Name;
    /// <summary>
    /// Swipe value that must build up while soaping before another batch of bubbles spawns; OnSwipe
    /// restarts the running total at zero each time it is reached.
    /// </summary>
    private float _swipedistance = 0.5f;
    /// <summary>
    /// Seconds between bubble-cleaning checks while the shower is held, so CleanBubbles does not
    /// run on every frame.
    /// </summary>
    private float _cleanbubbletime = 0.1f;
    private float _currentswipedistance;
    private float _currentcleanbubbletime;
    /// <summary>
    /// The character's collider is split into 3 columns by 5 rows; grid_clean is cleared only in
    /// OnEnter, so each cell grants hygiene once per bath.
    /// </summary>
    public const int grid_size_x = 3;
    public const int grid_size_y = 5;
    private bool[,] grid_clean = new bool[grid_size_x,grid_size_y];
    /// <summary>
    /// Allowed offsets of the dragged shower head from its resting position: x from -2.0 to 0.8, y
    /// from -1.0 to 0.5.
    /// </summary>
    private const float shower2_max_x = 0.8f;
    private const float shower2_max_y = 0.5f;
    private const float shower2_min_x = -2.0f;
    private const float shower2_min_y = -1.0f;
    private bool soap;
    private bool shower;
    /// <summary>
    /// Set when soaping spawns bubbles and cleared when rinsing reports none left, so the rinse
    /// action fires once per soap-then-rinse cycle rather than on every check.
    /// </summary>
    private bool has_bubbles;
    private GamePropShower2 shower2;
    private GamePropSponge sponge;
    /// <summary>
    /// Resting positions captured in OnEnter; the props are snapped back to them when a tool's use
    /// ends.
    /// </summary>
    private Vector3 sponge_pos, shower2_pos;
    /// <summary>
    /// Pawn collider cached by the first soap swipe and never cleared; shower cleaning is skipped
    /// until it is set.
    /// </summary>
    private BoxCollider2D boxChar;
    public StateUseBath() {
        Name = "UseBath";
        Priority = 1;
        Reset();
    }

    public override void Reset() {
        Locked = false;
        BlocksPopUps = false;
        _currentswipedistance = 0;
        _currentcleanbubbletime = 0;
    }

    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);
        // The listener is added here and removed in OnDestroy rather than in OnEnter and OnExit,
        // so Locked follows animator events even while another state is current.
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
    }

    /// <summary>
    /// Locks the state while the idle animation is not playing: leaving idle sets Locked and
    /// entering idle clears it. Events from other listener types are ignored.
    /// </summary>
    void OnAnimatorEvent(AnimatorEvent e){
        if(e.listenerType.GetType() == typeof(AnimationListenerIdle)){
            if(e.animatorEventType == TubiEnums.AnimatorEventType.ENTER){
                Locked = false;
            }
            if(e.animatorEventType == TubiEnums.AnimatorEventType.EXIT){
                Locked = true;
            }
        }
    }
    
    public override void OnEnter() {
        base.OnEnter();

        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Hygiene);

        Debug.Log("ENTERRRRRRRRRRRRRR   shower");
        // Find returns the first prop of each type and null when none exists, so both props must
        // be present in GameProps for the member accesses that follow.
        shower2 = (GamePropShower2)(GameMode_Base.Get().GameProps.Find(p => p is GamePropShower2));
        Debug.Log("nombre dle objetgo:" + shower2.name);
        // The rest position taken here anchors OnUpdate's clamp box and every later snap-back.
        shower2_pos = shower2.transform.position;

        sponge = (GamePropSponge)(GameMode_Base.Get().GameProps.Find(p => p is GamePropSponge));
        sponge_pos = sponge.transform.position;


        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().ShowGUI(TubiEnums.GUIType.SHOWER);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);

        Debug.Log("Registrando esponja");
        // Swipes count only on the pawn's collider; OnExit unregisters against the same collider.
        InputManager.RegisterGameObjectSwipe(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(),new InputManager.OnSwipeDelegate(OnSwipe));
        InputManager.RegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(),new InputManager.OnSwipeEndDelegate(OnSwipeEnd));
        
        InputManager.RegisterGameObjectClick(shower2.GetClickCollider(), OnShowerClickDown);

        InputManager.RegisterGameObjectClick(sponge.GetClickCollider(), OnSpongeClickDown);

        // Clearing the grid on each entry lets every cell award hygiene again on a new bath.
        for (int i=0; i<grid_size_x; i++)
            for (int j=0; j<grid_size_y; j++)
                grid_clean[i,j] = false;

        soap = false;
        shower = false;
        has_bubbles = false;

        // Clothes off, soap idle animation, tub shown; OnExit reverses each of these.
        GameMode_Base.Get().Player.charCustom.Undress();
        m_anim_manager.ToSoapIdle();
        GameMode_Base.Get().Player.charCustom.ShowBanera();

        TutorialManager.CheckTutorialState();

        // The info screen's level button stays disabled for the whole bath and is re-enabled in
        // OnExit.
        UITubiInfo uiTI = GM.Get().GetGUI(TubiEnums.GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();
        uiTI.setInteractiveLevelButton(false);
        
    }

    public override void OnExit() {
        base.OnExit();
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.SHOWER);

        // Bubbles left on the character are removed on exit whatever the rinse progress, and no
        // rinse action is sent for them.
        GameMode_Base.Get().Player.charCustom.CleanAllBubbles();
        InputManager.UnRegisterGameObjectSwipe(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), new InputManager.OnSwipeDelegate(OnSwipe));
        InputManager.UnRegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), new InputManager.OnSwipeEndDelegate(OnSwipeEnd));

        InputManager.UnRegisterGameObjectClick(shower2.GetClickCollider());
        InputManager.UnRegisterGameObjectClick(sponge.GetClickCollider());

        m_anim_manager.m_animator.Play("Char_Idle_01");
        GameMode_Base.Get().Player.charCustom.Dress();
        GameMode_Base.Get().Player.charCustom.HideBanera();

        m_anim_manager.ToIdle();
        Debug.Log("destruyendo mano");
        TutorialManager.DestroyMano();

        sponge.transform.position = sponge_pos;

        // Stops the water loop started by a shower click, covering an exit while the shower is
        // still held.
        SoundManager.StopSound("Interact_water");

        UITubiInfo uiTI = GM.Get().GetGUI(TubiEnums.GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();
        uiTI.setInteractiveLevelButton(true);

    }

    /// <summary>
    /// Each frame, moves the active tool to the pointer's world position while the primary button
    /// is held, and ends that tool once it is released. Soap is checked first, so if both flags are
    /// set only the sponge is driven.
    /// </summary>
    public override void OnUpdate(float dt) {
    
        if(soap)
        {
            if(Input.GetMouseButton(0)){

                Vector3 _pos = (GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenToWorldPoint(Input.mousePosition));
                // ScreenToWorldPoint is given the pointer's zero z, and the result's z is
                // overwritten with a fixed 100 before the prop is placed.
                _pos.z = 100;
                sponge.transform.position = _pos;
            }else{
                EndSponge();
            }
        }else if(shower){

            if(Input.GetMouseButton(0)){

                Vector3 _pos = (GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenToWorldPoint(Input.mousePosition));
                _pos.z = 100;

                // Offsets from the rest position are clamped to the shower box. For example, with
                // the shower resting at x=1, a pointer at x=-3 gives offset -4, which is below
                // -2.0, so x becomes -1.
                if(_pos.x - shower2_pos.x < shower2_min_x)
                    _pos.x = shower2_min_x + shower2_pos.x; 
                if(_pos.x - shower2_pos.x > shower2_max_x)
                    _pos.x = shower2_max_x + shower2_pos.x; 

                if(_pos.y - shower2_pos.y < shower2_min_y)
                    _pos.y = shower2_min_y + shower2_pos.y; 
                if( _pos.y - shower2_pos.y > shower2_max_y)
                    _pos.y = shower2_max_y + shower2_pos.y; 

                shower2.transform.position = _pos;

                // dt builds up only while the shower is held. Once the total exceeds 0.1 the check
                // runs and the timer restarts at zero, dropping the overshoot: at 60 fps that is
                // every seventh frame (7 × 0.0167 ≈ 0.117).
                _currentcleanbubbletime += dt;

                if(_currentcleanbubbletime > _cleanbubbletime ){
                    _currentcleanbubbletime = 0;

                    if(boxChar != null){
                        // Only pointer positions horizontally inside the character's bounds clean.
                        // Min is inclusive and max exclusive, so relativePosX lies in [0,1) and
                        // gridPosX in 0..2; for example, bounds 0 to 3 with x=2.5 give 0.833,
                        // column 2.
                        if (_pos.x >= boxChar.bounds.min.x && _pos.x < boxChar.bounds.max.x) {
                            float relativePosX = (_pos.x - boxChar.bounds.min.x) / (boxChar.bounds.max.x - boxChar.bounds.min.x);

                            int gridPosX = (int)(relativePosX * 3);

                            int r = GameMode_Base.Get().Player.charCustom.CleanBubbles(gridPosX);
                            // After soaping, a zero result from CleanBubbles clears has_bubbles
                            // and sends one rinse action worth 1; later zero results send nothing
                            // until new bubbles spawn.
                            if(has_bubbles && r == 0){
                                has_bubbles = false;
                                List<ActionParameter> actionParameters = new List<ActionParameter>();
                                actionParameters.Add(new ActionParameter(TubiEnums.ParameterId.VALUE, TubiEnums.ParameterId.VALUE.ToString(), 1));
                                GameAction action = new GameAction( TubiEnums.ActionType.RINSE, "Aclarar", actionParameters, ServerController._instance.GetTime(), GameMode_Base.Get().PlayerStatus.getStatus() );
                                GameMode_EventManager.TriggerEvent( new DataChangeValuesEvent(action));
                            }
                        }
                    }
                }

            }else{
                EndShower();
            }
        }

    }

    public override void ManageEvent(BaseEvent eEvent) {
        base.ManageEvent(eEvent);

    }

    public override string GetName() {
        return Name;
    }

    /// <summary>
    /// Starts rinsing: water sound, shower flag for OnUpdate, start animation and tutorial advance.
    /// Unlike the sponge click, a click while already showering repeats these steps instead of
    /// ending the shower.
    /// </summary>
    public void OnShowerClickDown(Collider2D collider, Vector3 clickedPoint, Vector3 pointerPosition)
    {
        SoundManager.playSound("Interact_water", 0);
        Debug.Log("shower click down");
        shower = true;
        m_anim_manager.ToShowerStart();
        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowShower);
        TutorialManager.CheckTutorialState();

    }

    public void OnShowerClickUp()
    {
        EndShower();
    }

    /// <summary>
    /// Toggles soaping: the first click raises the sponge's sort order and starts the soap
    /// animation, and a click while soaping ends it.
    /// </summary>
    public void OnSpongeClickDown(Collider2D collider, Vector3 clickedPoint, Vector3 pointerPosition)
    {
        if(!soap){
            soap = true;
            sponge.SetOrderLayerUp();
            m_anim_manager.ToSoapStart();
            TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowSoap);
            TutorialManager.CheckTutorialState();
        }else{
            EndSponge();
        }
    }

    public void OnSpongeClickUp()
    {
        EndSponge();
    }

    /// <summary>
    /// Ends soaping and returns the sponge. The tutorial moves to the bubbles step only when
    /// hygiene exceeds 50; at 50 or below, while the bubbles step is current, the tutorial steps
    /// back to the soap step.
    /// </summary>
    private void EndSponge(){
        soap = false;
        sponge.RestoreOrderLayer();
        sponge.transform.position = sponge_pos;
        m_anim_manager.ToSoapEnd();
        if(DB.DAO.characters.currentChar.hygiene > 50){
            TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowBubbles);
            TutorialManager.CheckTutorialState();
        }else if(TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.ShowBubbles){
            TutorialManager.BackToStep(TubiEnums.TutorialSteps.ShowSoap);
            TutorialManager.CheckTutorialState();
        }
        Tracker.trackEvent("tubi_action", "shower", string.Empty);
    }

    /// <summary>
    /// Ends rinsing and returns the shower head. The celebration plays only when hygiene is above
    /// 95 and the character reports clean, while being clean alone advances the tutorial past the
    /// water step; not clean while on that step drops back to the shower step.
    /// </summary>
    private void EndShower(){
        SoundManager.StopSound("Interact_water");
        Debug.Log("shower click up");
        shower = false;
        shower2.transform.position = shower2_pos;
        m_anim_manager.ToShowerEnd();
        if(DB.DAO.characters.currentChar.hygiene > 95 && GameMode_Base.Get().Player.charCustom.IsClean()){
            m_anim_manager.ToShowerCelebrate();
        }

        if(GameMode_Base.Get().Player.charCustom.IsClean()){
            TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowWater);
            TutorialManager.CheckTutorialState();
        }else if(TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.ShowWater){
            TutorialManager.BackToStep(TubiEnums.TutorialSteps.ShowShower);
            TutorialManager.CheckTutorialState();
        }
        Tracker.trackEvent("tubi_action", "rinse", string.Empty);
    }

    /// <summary>
    /// Acts only while soaping. The pointer's world position is normalised against the swiped
    /// collider's bounds and scaled to a cell, with clamping keeping points outside the box on the
    /// edge cells. For example, bounds x 0..3, y 0..5 and pointer (2.5, 6) give relative (0.833,
    /// 1.2), which maps to cell (2, 4).
    /// </summary>
    public void OnSwipe(Collider2D collider, float value) { 
        if(soap){

            // The swiped collider must be a BoxCollider2D for this cast; the cached box is reused
            // by shower cleaning in OnUpdate.
            boxChar = (BoxCollider2D)collider;
            Vector3 _pos = (GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenToWorldPoint(Input.mousePosition));
            float relativePosX = (_pos.x - boxChar.bounds.min.x) / (boxChar.bounds.max.x - boxChar.bounds.min.x);
            float relativePosY = (_pos.y - boxChar.bounds.min.y) / (boxChar.bounds.max.y - boxChar.bounds.min.y);

            int gridPosX = Mathf.Clamp((int)(relativePosX * grid_size_x), 0, grid_size_x - 1);
            int gridPosY = Mathf.Clamp((int)(relativePosY * grid_size_y), 0, grid_size_y - 1);
            // A cell sends one hygiene action per bath; later swipes over it only add swipe
            // distance.
            if(!grid_clean[gridPosX,gridPosY]){
                grid_clean[gridPosX,gridPosY] = true;

                List<ActionParameter> actionParameters = new List<ActionParameter>();
                actionParameters.Add(new ActionParameter(TubiEnums.ParameterId.VALUE, TubiEnums.ParameterId.VALUE.ToString(), 1));
                GameAction action = new GameAction( TubiEnums.ActionType.ADDHYGIENE, "Limpieza de cuerpo", actionParameters, ServerController._instance.GetTime(), GameMode_Base.Get().PlayerStatus.getStatus() );
                GameMode_EventManager.TriggerEvent( new DataChangeValuesEvent(action));
            }


            // Every time the running total reaches 0.5, one bubble batch spawns at the current
            // cell and the total restarts at zero, dropping any excess. For example, swipes of
            // 0.2, 0.2 and 0.2 spawn bubbles on the third, at 0.6.
            _currentswipedistance += value;

            if(_currentswipedistance >= _swipedistance){
                has_bubbles = true;
                _currentswipedistance = 0;
                GameMode_Base.Get().Player.charCustom.SpawnBubbles(_pos, gridPosX, gridPosY);
                SoundManager.playSound("Interaction_Soap", 0);
            }

        }
    }

    /// <summary>
    /// The final swipe value is processed like any other before the total resets. Then both props
    /// return home and whichever tools are active are ended; if neither is active, only the
    /// positions are reset.
    /// </summary>
    public void OnSwipeEnd(Collider2D collider, float value) {
        OnSwipe(collider, value);
        _currentswipedistance = 0;
        sponge.transform.position = sponge_pos;
        shower2.transform.position = shower2_pos;
        if(soap){
            EndSponge();    
        }
        if(shower){
            EndShower();    
        }
    }
}
