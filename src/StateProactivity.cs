/*
 * Shows the proactivity GUI on entry and disables it on exit, with no input or per-frame work.
 * Unlike the other states here, its constructor does not set Priority, so it keeps the base
 * class's value.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StateProactivity : BaseLogedState
{	
	public static string Name;	

	public StateProactivity()
	{		
	    Name = "Proactivity"; 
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
		Debug.Log("ENTERING Proactive");
		GM.Get().ShowGUI(GUIType.PROACTIVITY);				
	}

    public override void OnExit () {	
    	base.OnExit();
		GM.Get().DisableGUI(GUIType.PROACTIVITY);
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
