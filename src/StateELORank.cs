/*
 * Shows the ELO ranking screen in place of the HUD, HOME and TUBIINFO panels and deactivates the
 * house module's GameObject while the state is active. OnExit undoes both: it hides the ranking
 * screen, shows the three panels again and reactivates the house. Both steps skip the house when
 * GetModule returns null.
 */
using UnityEngine;

public class StateEloRank : BaseLogedState
{
    public static string Name;

    public GameObject UnlockPanel;
    private TubiEnums.RoomType currentroom;

    /// <summary>
    /// Name is static, so constructing the state sets it for every instance.
    /// </summary>
    public StateEloRank()
    {
        Name = "EloRank";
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

    }

    void OnDestroy()
    {

    }

    public override void OnEnter()
    {
        base.OnEnter();
        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.ELORANK);

        HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (hController != null)
        {
            hController.gameObject.SetActive(false);

        }


    }
    public override void OnExit()
    {
        base.OnExit();
        // The panels are shown again in the reverse of the order in which OnEnter hid them.
        GM.Get().DisableGUI(TubiEnums.GUIType.ELORANK);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

        HouseController hController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if (hController != null)
        {
            hController.gameObject.SetActive(true);
        }
    }
    public override void OnUpdate(float dt)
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
