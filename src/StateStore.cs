/*
 * A logged-in state for the store. OnEnter shows STORE and the HUD, disables the info and home
 * panels, and hides the loading indicator. OnExit also closes the two store alert panels that may
 * have opened meanwhile, then restores info and home; the HUD stays visible.
 */
using UnityEngine;

public class StateStore : BaseLogedState
{

	public static string Name = null;

	public StateStore()
	{
		// Name is static and set only here, so GetName returns null until an instance has been
		// constructed.
		StateStore.Name = "Store";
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


	public override void OnEnter()
	{
		base.OnEnter();

		GM.Get().ShowGUI(TubiEnums.GUIType.STORE);

		GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
		GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

		Loading.Hide ();
	}

	public override void OnExit()
	{

		base.OnExit();

		GM.Get().DisableGUI(TubiEnums.GUIType.STORE);
		GM.Get().DisableGUI(TubiEnums.GUIType.IAPSSTOREALERTSOFT);
		GM.Get().DisableGUI(TubiEnums.GUIType.IAPSSSTOREALERTCHEST);

		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.HOME);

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
