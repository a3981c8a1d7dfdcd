/*
 * A logged-in state that swaps the setup screen in for the regular panels. OnEnter shows
 * SETUPSCREEN and disables the HUD, TUBIINFO and HOME panels, and OnExit reverses exactly those
 * four calls, so other panels stay as they were.
 */
using UnityEngine;

public class StateSetupScreen : BaseLogedState
{

	public static string Name = null;

	public StateSetupScreen()
	{
		// Name is static and assigned only here, so GetName returns null until an instance has
		// been constructed, and every instance shares the same value.
		StateSetupScreen.Name = "setup Screen";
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

		Debug.Log("ENTERING config screen");

		GM.Get().ShowGUI(TubiEnums.GUIType.SETUPSCREEN);

		GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
		GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().DisableGUI(TubiEnums.GUIType.HOME);

	}

	public override void OnExit()
	{

		base.OnExit();

		GM.Get().DisableGUI(TubiEnums.GUIType.SETUPSCREEN);

		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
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
