/*
 * Runs room design mode: entering reads the current room from the HouseController module, hands it
 * to the room design screen before showing it, hides the home and info panels and deactivates the
 * character's object. Exiting ends the design preview, restores the panels and the character, and,
 * when the character is awake and no level-up is pending, clears its bubbles and reloads the
 * current character through setCurrentChar.
 */
using UnityEngine;
using System.Collections.Generic;

using BestHTTP.JSON;
using TubiEnums;

public class StateModRoom : BaseLogedState
{	
	public static string Name;
	public GameObject UnlockPanel;
    RoomType currentroom;

	public StateModRoom()
	{		
	    Name = "ModifyRoom";
		Priority = 1;
	    Reset();
	}

	public override void Reset() {	
		Locked = false;
		BlocksPopUps = false;
	}


	public override void Init (AnimationManager _manager) {
		base.Init(_manager);
	}

	void OnDestroy() {
		
	}

	public override void OnEnter () {   
        base.OnEnter();   

        Debug.Log("ENTERING MODIFYROOM");
        List<ModuleBase> modulos = GameMode_Base.Get().Modules;
        // Matches the exact HouseController type; if no module matches, currentroom keeps the
        // value from a previous entry.
        for(int i=0;i<modulos.Count;i++){
            if(modulos[i].GetType()==typeof(HouseController)){
                currentroom=(modulos[i] as HouseController).currentRoom;
            }
        }
	GM.Get().DisableGUI(GUIType.HOME);
        GM.Get().DisableGUI(GUIType.TUBIINFO);
        UIRoomDesign ui = (UIRoomDesign)GM.Get().GetGUI(GUIType.ROOMDESIGN).screen;
        ui.setRoomType(currentroom);
		GM.Get().ShowGUI(GUIType.ROOMDESIGN);			
     
    	GameMode_Base.Get().Player.charCustom.gameObject.SetActive(false);
	}

    public override void OnExit () {

		base.OnExit();		
        GM.Get().GetGUI(GUIType.ROOMDESIGN).screen.GetComponent<UIRoomDesign>().EndPreview();
        GM.Get().DisableGUI(GUIType.ROOMDESIGN);
        GM.Get().ShowGUI(GUIType.TUBIINFO);
		GM.Get().ShowGUI(GUIType.HOME);
		
        GameMode_Base.Get().Player.charCustom.gameObject.SetActive(true);
		
	    // sleeping equal to 0 and no pending level-up are both required before the character is
	    // reloaded and its face dirt layers fixed.
	    if(DB.DAO.characters.currentChar.sleeping == 0 && !DB.DAO.characters.nextlevel)
	    {
            GameMode_Base.Get().Player.charCustom.CleanAllBubbles();
	        DB.DAO.characters.setCurrentChar(DB.DAO.characters.currentChar.id);

	        if (DB.DAO.characters.currentChar != null)
	        {
	            GameMode_Base.Get().PlayerStatus.FixFaceDirtLayers();
	        }
	    }
			Debug.Log ("reconstruyendo player");
	}

    public override void OnUpdate (float dt) {

	}

	public override void ManageEvent(BaseEvent eEvent){
		base.ManageEvent(eEvent);
	}

	public override string GetName(){
		return Name;
	}
}
