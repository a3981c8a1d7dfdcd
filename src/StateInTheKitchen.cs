/*
 * Runs the kitchen scene as a state: entering starts the main theme, shows the kitchen GUI (and
 * the info, HUD and home panels once the tutorial is complete), sends unfinished shower tutorial
 * steps back to Hygiene and, in the Complete or Acariciar steps, hooks swipe input on the pawn's
 * collider. Swipes are sorted by how long they last: one ending within hitTime of its start goes
 * to Hit, while a longer one covering more than 0.2 starts petting and adds happiness as it goes.
 * OnUpdate asks the player status to check need animations every 15 seconds, and OnExit removes
 * the listeners and input handlers added on entry.
 */
using UnityEngine;
using System.Collections.Generic;

using BestHTTP.JSON;
using TubiEnums;

public class StateInTheKitchen : BaseLogedState
{
    /// <summary>
    /// Set by the constructor and returned by GetName.
    /// </summary>
    public static string Name; 
    private bool isHungry = false;

    /// <summary>
    /// Real-time stamp of the last needs check; OnUpdate runs the check once more than 15 seconds
    /// have passed since it.
    /// </summary>
    private float lastTimeChange = -100f;
    /// <summary>
    /// lastTimeHit, numHits and bullying form the hit streak that Hit uses to choose between a hit
    /// and a bullying reaction.
    /// </summary>
    private float lastTimeHit = 0;
    private int numHits = 0;
    private bool bullying = false;

    private int screen = -1;  

    /// <summary>
    /// Longest swipe duration, in unscaled seconds, that still counts as a hit; longer swipes are
    /// treated as petting.
    /// </summary>
    private const float hitTime = 0.15f;

    /// <summary>
    /// Distance summed over the current swipe, the distance at the last happiness award, and the
    /// swipe start time, all reset by OnSwipeStart and OnSwipeEnd.
    /// </summary>
    private float _currentswipedistance = 0f;
    private float _lastswipedistance = 0;
    private float _currentswipestarttime = 0f;
    /// <summary>
    /// True from the moment OnSwipe starts the petting animation until mouseUp or OnSwipeEnd ends
    /// it.
    /// </summary>
    private bool isPetting = false;

    public StateInTheKitchen()
    {        
        Name = "InTheKitchen";
        Priority = 1;
        Reset();
    }

    public override void Reset(){  
        Locked = false;
        BlocksPopUps = false;
    }

    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
    }

    /// <summary>
    /// Removes the animator listener added in Init along with the input handlers; the pawn's
    /// collider is fetched again for each unregistration.
    /// </summary>
    void OnDestroy(){
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);  
        Collider2D c = GameMode_Base.Get().SpawnerManager.Pawn.getCollider();
        if (c != null)
        {
            InputManager.UnRegisterGameObjectSwipe(c, OnSwipe);
        }
        InputManager.UnRegisterGameObjectSwipeStart(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
        InputManager.UnRegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
        InputManager.UnRegisterMouseUp(this.mouseUp);
    }

    /// <summary>
    /// When the tutorial reaches a needs step, the timer is set 14 seconds back so OnUpdate runs
    /// the needs check about one second later instead of waiting a full 15.
    /// </summary>
    private void UpdateTutorialState(TutorialUpdated e){

        TutorialManager.CheckTutorialState();
        TubiEnums.TutorialSteps current = TutorialManager.GetCurrentTutorial();


        if( current == TutorialSteps.Hungry || current == TutorialSteps.Hygiene ||
            current == TutorialSteps.Bladder || current == TutorialSteps.Sleep ||
            current == TutorialSteps.Acariciar){
            lastTimeChange = Time.realtimeSinceStartup -14;            
        }            
    }

    void OnAnimatorEvent(AnimatorEvent e) { 
    }

    public override void OnEnter()
    {
        base.OnEnter();    
        SoundManager.setCurrentMusic("main_theme", ()=>{SoundManager.instance.CancelMusicEnds();});

        if (TutorialSectionsManager.showingTutorial == false && TutorialManager.GetCurrentTutorial() == TutorialSteps.Complete)
        {
            GM.Get().ShowGUI(GUIType.TUBIINFO);
            GM.Get().ShowGUI(GUIType.HUD);
            GM.Get().ShowGUI(GUIType.HOME);
        }

        GM.Get().ShowGUI(GUIType.KITCHEN);

        numHits = 0; 

        // Same rewind as in UpdateTutorialState: with a 15 second threshold the first needs check
        // comes about a second after entering.
        lastTimeChange = Time.realtimeSinceStartup-14;

        GameMode_EventManager.AddListener<TutorialUpdated>(UpdateTutorialState);

        TutorialSteps current = TutorialManager.GetCurrentTutorial();

        // Entering the kitchen in the middle of the shower tutorial steps sends the tutorial back
        // to the Hygiene step.
        if (current == TutorialSteps.ShowShower || 
            current == TutorialSteps.ShowSoap || 
            current == TutorialSteps.ShowBubbles ||
            current == TutorialSteps.ShowWater) {
            TutorialManager.BackToStep(TubiEnums.TutorialSteps.Hygiene);            
        }

        // OnEnter hooks swipe input on the pawn only when the tutorial is complete or at the
        // Acariciar step.
        if (current == TutorialSteps.Complete || 
            current == TutorialSteps.Acariciar)
        {
            RegisterSwipes();
        }

        TutorialManager.CheckTutorialState();
        GameMode_EventManager.AddListener<StartDuelEvent>(OnClickTableManager);
    }
    /// <summary>
    /// Swipe start, swipe end and mouse-up handlers are registered even when the collider is null;
    /// only the per-movement swipe handler is guarded by the null check.
    /// </summary>
    public void RegisterSwipes()
    {
        InputManager.RegisterGameObjectSwipeStart(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
        InputManager.RegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
        InputManager.RegisterMouseUp(this.mouseUp);
        Collider2D c = GameMode_Base.Get().SpawnerManager.Pawn.getCollider();
        if (c != null)
        {
            InputManager.RegisterGameObjectSwipe(c, OnSwipe); 
        } 
    }

    public override void OnExit()
    {
        base.OnExit();
        TutorialManager.DestroyMano();
        GameMode_EventManager.RemoveListener<StartDuelEvent>(OnClickTableManager);
        GM.Get().DisableGUI(GUIType.KITCHEN);
        // The character's head collider is switched off on leaving the kitchen.
        GameMode_Base.Get().Player.charCustom
            .getCustomPart(CharPartType.Head).renderer.gameObject.GetComponent<CircleCollider2D>().enabled = false;

        GameMode_EventManager.RemoveListener<TutorialUpdated>(UpdateTutorialState);
        // The same collider reference c is used for every unregistration, including the swipe
        // start and end handlers outside the null check.
        Collider2D c = GameMode_Base.Get().SpawnerManager.Pawn.getCollider();
        if (c != null)
        {
            InputManager.UnRegisterGameObjectSwipe(c, OnSwipe);
        }
        InputManager.UnRegisterGameObjectSwipeStart(c, OnSwipeStart);
        InputManager.UnRegisterGameObjectSwipeEnd(c, OnSwipeEnd);
        InputManager.UnRegisterMouseUp(this.mouseUp);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);        
        if (UIBocadilloIdea.Instance != null)
        {
            UIBocadilloIdea.Instance.Destroy();
        }
    }

    public override void OnUpdate (float dt)
    {
        // Example: with lastTimeChange at 100, the check fires on the first frame after 115 and
        // moves the stamp to that frame's time.
        if (Time.realtimeSinceStartup - lastTimeChange > 15)
        { 
            GameMode_Base.Get().PlayerStatus.checkNeedsAnimations();
            lastTimeChange = Time.realtimeSinceStartup;
        }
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
    /// A StartDuelEvent received while in the kitchen starts a battle with two empty string
    /// arguments.
    /// </summary>
    public void OnClickTableManager(StartDuelEvent e)
    {
        GameMode_Base.Get().ActionManager.onStartBattle(string.Empty,string.Empty);
    }

    public void OnSwipeStart(Collider2D collider, float value)
    {
         // Each swipe starts from zero distance and records its start in unscaled time, the same
         // clock OnSwipe and OnSwipeEnd measure duration with.
         _currentswipedistance = 0;
         _currentswipestarttime = Time.unscaledTime;
    }

    private void Hit()
    {
        // A gap of more than 6 seconds since the last counted hit ends the streak and any bullying
        // reaction.
        if(Time.realtimeSinceStartup - lastTimeHit > 6)
        {
            numHits = 0;
            bullying = false;
        }
    
        // Trace: seven quick hits raise numHits to 7; the eighth plays the bullying animation,
        // counts the action and sets numHits to 8. Further hits less than 3 seconds after that are
        // ignored, one between 3 and 6 seconds later plays a hit and resets the streak, and after
        // 6 seconds the check above resets it first so a normal hit follows.
        if(numHits > 6)
        {
            if(bullying)
            {
                if(Time.realtimeSinceStartup - lastTimeHit > 3)
                {
                    numHits = 0;
                    bullying = false;
                    m_anim_manager.ToHit();
                }
            }
            else
            {
                m_anim_manager.ToBullying();
                bullying = true;
                lastTimeHit = Time.realtimeSinceStartup;
                numHits++;
                // Only the bullying reaction increments the account action counters here; a plain
                // hit is only tracked.
                DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.LastSessionTubiActions);                                            
                DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.TotalTubiActions);
                Tracker.trackEvent("tubi_action","bullying", string.Empty);
            }
        }
        else
        {            
            Tracker.trackEvent("tubi_action","hit", string.Empty);
            m_anim_manager.ToHit();
            lastTimeHit = Time.realtimeSinceStartup;
            numHits++;
        }
    }

    public void OnSwipe (Collider2D collider, float value) {
        
        // value is added for every movement event, so the distance covers the whole swipe so far.
        _currentswipedistance += value;
        if(!isPetting){
            // Petting starts only once the swipe has lasted longer than hitTime and moved more
            // than 0.2, so short or tiny swipes never trigger it.
            if (hitTime < (Time.unscaledTime-_currentswipestarttime) && _currentswipedistance > 0.2f) {
                _lastswipedistance = 0;
                isPetting = true;
                m_anim_manager.ToPetting();

                if (GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.charCustom != null) {
                    GameMode_Base.Get().Player.charCustom.ShowHearts();
                }
            }
        }
        else{
            // One happiness point per whole unit of distance crossed. Example: petting starts at
            // 0.4; at 1.1 the floors are 1 and 0, so a point is added and 1.1 is stored; the next
            // point comes at 2.0, where the floors are 2 and 1.
            if((Mathf.Floor(_currentswipedistance) - Mathf.Floor(_lastswipedistance)) >= 1){

                _lastswipedistance = _currentswipedistance;
                
                List<ActionParameter> _params = new List<ActionParameter>();
                _params.Add(new ActionParameter(TubiEnums.ParameterId.VALUE, TubiEnums.ParameterId.VALUE.ToString(),1));
                
                // The action carries the server time and a snapshot of the player status, and is
                // handed to listeners through a DataChangeValuesEvent.
                GameAction aAction = new GameAction(ActionType.ADDHAPPINESS, "Petting", _params, ServerController._instance.GetTime(), GameMode_Base.Get().PlayerStatus.getStatus());
                GameMode_EventManager.TriggerEvent(new DataChangeValuesEvent(aAction));
            }
        }
    }		

    public void mouseUp(int parameter1, Vector3 position){
        // Releasing the pointer while petting ends the animation, hides the hearts and records one
        // pet action in the counters and tracking.
        if (isPetting) {
            m_anim_manager.EndPetting();
            if (GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.charCustom != null) {
                GameMode_Base.Get().Player.charCustom.HideHearts();
            }
            DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.LastSessionTubiActions);                                            
            DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.TotalTubiActions);
            Tracker.trackEvent("tubi_action","pet", string.Empty);

            isPetting = false;        
        }
    }

	public void OnSwipeEnd (Collider2D collider, float value) {

        // Example: a swipe lasting 0.1 seconds is a hit; one lasting 0.5 seconds ends petting and
        // is recorded as a pet even if its distance never passed 0.2 and petting never started.
        if ( hitTime >= (Time.unscaledTime-_currentswipestarttime) ) {             
            Hit();
        }
        else
        {
            m_anim_manager.EndPetting();
            DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.LastSessionTubiActions);                                            
            DB.DAO.account_config.incrementConfigEntry(accountConfigEntries.TotalTubiActions);
            Tracker.trackEvent("tubi_action","pet", string.Empty);
        }
        
        if (GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.charCustom != null) {
            GameMode_Base.Get().Player.charCustom.HideHearts();
        }        

        // During the Acariciar tutorial step the tutorial state is rechecked after each swipe
        // while happiness is still below 100.
        if (TutorialManager.GetCurrentTutorial() == TutorialSteps.Acariciar && DB.DAO.characters.currentChar.happiness < 100f) {
            TutorialManager.CheckTutorialState();
        }

        // Resetting here clears the petting state so the next swipe starts fresh even if mouseUp
        // is not received.
        _currentswipedistance = 0f;
        _currentswipestarttime = Time.unscaledTime;
        isPetting = false;        
	}
}
