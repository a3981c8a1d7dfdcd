/*
 * A logged-in state that shows the social rank panel in place of the regular ones. OnEnter
 * disables HOME, TUBIINFO and HUD and then shows SOCIALRANK, and OnExit hides SOCIALRANK and shows
 * those three again.
 */
using UnityEngine;

public class StateSocialRank : BaseLogedState
{

	public static string Name = null;

	public GameObject UnlockPanel;

	private TubiEnums.RoomType currentroom;

	public StateSocialRank() : base()
	{
		// Name is static and set only here, so GetName returns null until an instance has been
		// constructed.
		StateSocialRank.Name = "SocialRank";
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

	public override void OnEnter()
	{
		base.OnEnter();

		GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
		GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

		GM.Get().ShowGUI(TubiEnums.GUIType.SOCIALRANK);

	}

	public override void OnExit()
	{

		base.OnExit();

		GM.Get().DisableGUI(TubiEnums.GUIType.SOCIALRANK);
        
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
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
