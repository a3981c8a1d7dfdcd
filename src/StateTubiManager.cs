/*
 * A logged-in state for managing the character. OnEnter disables the HUD and inventory and shows
 * the info and MANAGETUBI panels. OnExit hides MANAGETUBI and shows info and HUD again, but does
 * not re-show the inventory.
 */
using UnityEngine;

public class StateTubiManager : BaseLogedState
{

	public static string Name = null;
	private bool isReadyToWalk;

	public StateTubiManager()
	{
		// Name is static and set only here, so GetName returns null until an instance has been
		// constructed.
		StateTubiManager.Name = "TubiManager";
		Priority = 1;
		this.Reset();
	}

	public override void Reset()
	{
		this.Locked = false;
		this.BlocksPopUps = false;
	}

	public override void Init( AnimationManager _manager )
	{

		base.Init( _manager );

	}

	private void OnDestroy()
	{
	}

	private void OnAnimatorEvent( AnimatorEvent e )
	{
	}

	public override void OnEnter()
	{
		base.OnEnter();

		GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
		GM.Get().DisableGUI(TubiEnums.GUIType.INVENTORY);
		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.MANAGETUBI);

	}

	public override void OnExit()
	{

		base.OnExit();

		GM.Get().DisableGUI(TubiEnums.GUIType.MANAGETUBI);

		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

	}

	public override void OnUpdate( float dt )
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

}
