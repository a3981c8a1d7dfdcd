/*
 * Shows the character selection screen while hiding the HUD, HOME and TUBIINFO panels, and sets
 * StateIdle.showReviewPopup when more than one character is stored. Leaving hides only the
 * selection screen. The animator listener added in Init is removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using DB;

public class StateCreateTubi : BaseLogedState
{
    public static string Name;

    public StateCreateTubi()
    {
        Name = "CreateTubi";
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
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnAnimatorEvent(AnimatorEvent e)
    {


    }
    public override void OnEnter()
    {
        base.OnEnter();
        GM.Get().ShowGUI(TubiEnums.GUIType.SELECTTUBI);
        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);

        List<Ccharacters> chars = DAO.characters.fill();
        // Example: 2 stored characters set the flag, while 0 or 1 leave it unchanged; nothing here
        // sets it back to false.
        if (chars.Count > 1  )
        {
            StateIdle.showReviewPopup = true;
        }
    }
    public override void OnExit()
    {
        base.OnExit();
        GM.Get().DisableGUI(TubiEnums.GUIType.SELECTTUBI);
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
