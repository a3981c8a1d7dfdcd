/*
 * Switches to the map: entering starts the map music, shows the map GUI, hides the info and home
 * panels and hides the loading overlay. OnExit reverses those panel changes by disabling the map
 * GUI and showing info and home again; the state has no per-frame work.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StateMap : BaseLogedState
{	
	public static string Name;
	

	public StateMap()
	{		
	    Name = "Map";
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
       
       SoundManager.setCurrentMusic("map_theme", null); 
        GM.Get().ShowGUI(GUIType.MAP);       
        
        GM.Get().DisableGUI(GUIType.TUBIINFO);
        GM.Get().DisableGUI(GUIType.HOME);

		Loading.Hide();        
	}

    public override void OnExit () {
	base.OnExit();
        	
        GM.Get().DisableGUI(GUIType.MAP);
                
		GM.Get().ShowGUI(GUIType.TUBIINFO);
		GM.Get().ShowGUI(GUIType.HOME);		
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
