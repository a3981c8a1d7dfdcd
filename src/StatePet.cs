/*
 * Holds the character in a petting pose: entering shows the HUD, registers swipe and swipe-end
 * handlers on the pawn's collider and starts the petting animation, and OnExit unregisters both
 * and ends the animation. Swipe distance only accumulates and wraps back to zero, with no other
 * effect, and the end of a swipe sends the player a goToIdlePlayerEvent.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StatePet : BaseLogedState
{
    public static string Name; 
    private float _currentswipedistance = 0;
    private bool isReadyToWalk = false;

    /// <summary>
    /// Distance at which the running total is reset.
    /// </summary>
    private float _swipedistance = 0.5f; 

    public StatePet()
    {        
        Name = "Pet";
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

    void OnDestroy(){
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnAnimatorEvent(AnimatorEvent e) { 
    }

    public override void OnEnter()
    {
        base.OnEnter();
        
        _currentswipedistance = 0;

		GM.Get().ShowGUI(GUIType.HUD);

		InputManager.RegisterGameObjectSwipe(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipe); 
		InputManager.RegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
         
		m_anim_manager.ToPetting();                
    }

   public override void OnExit()
	{
		base.OnExit();

		InputManager.UnRegisterGameObjectSwipe(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipe); 
		InputManager.UnRegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);

		m_anim_manager.EndPetting();
	}
    

    public override void OnUpdate (float dt) {

    }

    public override void ManageEvent(BaseEvent eEvent)
    {
        base.ManageEvent(eEvent);
    }

    public override string GetName()
    {
        return Name;
    }     

    public void OnSwipe (Collider2D collider, float value) {

        _currentswipedistance += value;

        // Any excess is dropped: swipes of 0.2, 0.2 and 0.15 reach 0.55 and reset to 0, not 0.05.
        if (_currentswipedistance >= _swipedistance) {  
			_currentswipedistance = 0;		
        }
    }

	public void OnSwipeEnd (Collider2D collider, float value) { 
		Debug.Log("Swipeend");
		// The final swipe value is counted like any other movement before the player is sent to
		// idle.
		this.OnSwipe(collider,value); 
        GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
	}
}
