/*
 * Shows the inventory GUI on entry, casts its screen to UIInventory and turns its upgrade mode off
 * each time the state is entered. The state has no input handlers or per-frame work, and OnExit
 * does nothing beyond the base call, so the inventory GUI is not disabled here.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StateInventory : BaseLogedState
{	
	public static string Name;
	public GameObject UnlockPanel;

	public StateInventory()
	{		
	    Name = "Inventory";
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
		Debug.Log("ENTERING INVENTORY");
		GM.Get().ShowGUI(GUIType.INVENTORY);
		UIInventory inv = (UIInventory)GM.Get().GetGUI(GUIType.INVENTORY).screen;  
		inv.SetActiveUpgrade(false); 	
	}

    public override void OnExit () {	
    	base.OnExit();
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
