/*
 * Opens the wardrobe as a player state. Entering shows the wardrobe GUI, hides the home and info
 * GUIs and switches the house to the wardrobe room, remembering the room it left. Exiting reverses
 * the GUI changes and returns to that remembered room.
 */
using UnityEngine;

public class StateWardrope : BaseLogedState {
    public static string Name;
    public GameObject UnlockPanel;
    /// <summary>
    /// The room current before entry; OnExit switches back to it, so it holds a value only after
    /// OnEnter has run.
    /// </summary>
    TubiEnums.RoomType lastroom;

    public StateWardrope() {
        Name = "Wardrope";
        Reset();
    }

    public override void Reset() {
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

    public override void OnEnter() {
        base.OnEnter();
        Debug.Log("ENTERING WARDROPE");
        GM.Get().ShowGUI(TubiEnums.GUIType.WARDROPE);
        

        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);

        HouseController controller = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        lastroom = controller.currentRoom;
        controller.ChangeRoom(TubiEnums.RoomType.Wardrobe);
    }

    public override void OnExit() {
        base.OnExit();

        GM.Get().DisableGUI(TubiEnums.GUIType.WARDROPE);
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().ShowGUI(TubiEnums.GUIType.HOME);

        HouseController controller = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        controller.ChangeRoom(lastroom);
    }

    public override void OnUpdate(float dt) {
    }

    public override void ManageEvent(BaseEvent eEvent) {
        base.ManageEvent(eEvent);

    }

    public override string GetName() {
        return Name;
    }


}
