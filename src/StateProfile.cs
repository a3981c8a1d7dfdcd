/*
 * Opens the user profile: entering hides the HUD, home and info panels, shows the extended profile
 * GUI and asks the accounts data layer for the current user account's profile. OnExit only
 * disables the profile GUI and does not show the hidden panels again.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StateProfile : BaseLogedState
{
    public static string Name;

    private bool isReadyToWalk = false;    

    public StateProfile()
    {        
        Name = "UserProfile";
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
    }

    void OnDestroy(){
    }

    void OnAnimatorEvent(AnimatorEvent e) {        
    }

    public override void OnEnter()
    {
        base.OnEnter();      
    
        GM.Get().DisableGUI(GUIType.HUD);
        GM.Get().DisableGUI(GUIType.HOME);
        GM.Get().DisableGUI(GUIType.TUBIINFO);
        GM.Get().ShowGUI(GUIType.USERPROFILEEXTENDED);
		// Both the account's id and its userid are passed for the current user account.
		DB.DAO.accounts.showuserprofile (DB.DAO.accounts.userAccount.id,DB.DAO.accounts.userAccount.userid);
    }

    public override void OnExit()
    {
        base.OnExit();                
        GM.Get().DisableGUI(GUIType.USERPROFILEEXTENDED);        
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
}
