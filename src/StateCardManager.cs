/// <summary>
/// Card-manager screen state. On entry it hides the home, info and HUD interfaces, shows the card
/// manager and deactivates the house module. On exit it restores them and closes the card detail
/// panels. Its lock follows the idle animation through animator events, and a swipe starts petting
/// on the player.
/// </summary>
public class StateCardManager : BaseLogedState
{
	/// <summary>
	/// Static and assigned by the constructor, so reads before any instance is built get null.
	/// </summary>
	public static string   Name;
	bool isReadyToWalk;

	public StateCardManager()
	{
		Name = "CardManager";
		// Priority 1: an unforced change from here to a lower-priority state is refused by
		// HStateMachine.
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

		// One listener is added per Init call, and it fires whether or not this state is current.
		GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
	}

	private void OnDestroy()
	{
		GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
	}

	private void OnAnimatorEvent(AnimatorEvent e)
	{
		
		// Compares the runtime type of the listener object. Leaving the idle animation locks the
		// state and raises StateLockedEvent; entering it unlocks the state.
		if (e.listenerType.GetType() == typeof(AnimationListenerIdle))
		{
			if (e.animatorEventType == TubiEnums.AnimatorEventType.ENTER)
			{
				Locked = false;
			}
			if (e.animatorEventType == TubiEnums.AnimatorEventType.EXIT)
			{
				Locked = true;
			}
		}
	}

	public override void OnEnter()
	{
		base.OnEnter();

		GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
		GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().DisableGUI(TubiEnums.GUIType.HUD); 

		GM.Get().ShowGUI(TubiEnums.GUIType.CARDMANAGER);

		HouseController houseMod = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (houseMod != null)
        {
			houseMod.gameObject.SetActive(false);
		}
    }

	public override void OnExit()
	{
		// base.OnExit runs Reset, so the state always leaves unlocked.
		base.OnExit();

		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.HOME);

		GM.Get().DisableGUI(TubiEnums.GUIType.CARDMANAGER);
		GM.Get().DisableGUI(TubiEnums.GUIType.CARDINFO);
		GM.Get().DisableGUI(TubiEnums.GUIType.TUBICARDINFO);

		HouseController houseMod = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (houseMod != null)
        {
			houseMod.gameObject.SetActive(true);
		}
	}

	public override void OnUpdate(float dt)
	{
	}

	public override void ManageEvent( BaseEvent eEvent )
	{
		base.ManageEvent(eEvent);
	}

	public override string GetName()
	{
		return Name;
	}

	public void OnSwipeStart( UnityEngine.Collider2D collider, float value )
	{
		// Routed through the player, where petting is an unforced change subject to the lock and
		// priority.
		GameMode_Base.Get().Player.ManageEvent(new StartPettingPlayerEvent());
	}
}
