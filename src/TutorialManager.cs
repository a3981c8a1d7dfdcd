/*
 * Runs a step-by-step tutorial whose progress is a single integer, tutorial_step, stored on the
 * user account and read back as a TutorialSteps value. MoveToNextStep advances that integer only
 * when the caller names the step that is current. It then seeds the character's stats for the new
 * step, fires TutorialUpdated and sends analytics progression events. CheckTutorialState clears
 * the hint hand and calls setmessage, which passes the step to a per-room routine. That routine
 * shows a speech-bubble message, places a hand animation and, for some steps, subscribes the idle
 * player state to the event that ends the step. Every placement method shares the one static hand
 * object, mano, and destroys the previous hand before creating a new one.
 */
using UnityEngine;
using System.Collections;
using TypeSafe;
using TubiEnums;
using System.Collections.Generic;

public class TutorialManager  {

	/// <summary>
	/// The hand currently on screen. InstantiateMano and InstantiateManoGUI both destroy it before
	/// creating another, so at most one hand is tracked at a time.
	/// </summary>
	static GameObject mano;

	public static TutorialSteps GetCurrentTutorial() {
		// The stored int is cast directly with no range check, so a value outside the enum becomes
		// an unnamed TutorialSteps value.
		return (TutorialSteps)DB.DAO.accounts.userAccount.tutorial_step;
	}
	
	/// <summary>
	/// Complete is terminal. The step advances only if current matches the stored step, so two
	/// calls with the same argument advance it once: the second call sees the new step and does
	/// nothing.
	/// </summary>
	public static void MoveToNextStep(TutorialSteps current) {
		if (GetCurrentTutorial() == TutorialSteps.Complete)
			return;
		
		if (GetCurrentTutorial() == current) {
			// The next step is whichever TutorialSteps member has the next integer value, so the
			// enum's declaration order defines the tutorial order.
			DB.DAO.accounts.userAccount.tutorial_step ++;

			TutorialSteps nextStep = GetCurrentTutorial();
			
			// Most presets drive the stat the step teaches to 0 and set the others to 100. For
			// example, entering Hungry leaves hunger at 0 and fills the rest. Steps without a case
			// keep the stats they had.
			switch(nextStep){
			case TutorialSteps.Hungry:
				DB.DAO.characters.currentChar.bladder  = 100f;
				DB.DAO.characters.currentChar.hygiene  = 100f;
				DB.DAO.characters.currentChar.happiness  = 100f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 0f;
				break;
			case TutorialSteps.ShowXP:
				break;
			case TutorialSteps.ShowXPBladder:
				break;
			case TutorialSteps.Hygiene:
				DB.DAO.characters.currentChar.bladder  = 100f;
				DB.DAO.characters.currentChar.hygiene  = 0f;
				DB.DAO.characters.currentChar.happiness  = 100f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 100f;
				break;
			case TutorialSteps.Bladder:
				// Bladder sets both bladder and hygiene to 0, so hygiene is still empty when the
				// following Hygiene step sets it to 0 again.
				DB.DAO.characters.currentChar.bladder  = 0f;
				DB.DAO.characters.currentChar.hygiene  = 0f;
				DB.DAO.characters.currentChar.happiness  = 100f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 100f;
				break;
			case TutorialSteps.Happiness:
				DB.DAO.characters.currentChar.bladder  = 100f;
				DB.DAO.characters.currentChar.hygiene  = 100f;
				DB.DAO.characters.currentChar.happiness  = 0f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 100f;
				break;
			case TutorialSteps.Acariciar:
				DB.DAO.characters.currentChar.bladder  = 100f;
				DB.DAO.characters.currentChar.hygiene  = 100f;
				// Acariciar only halves happiness instead of emptying it.
				DB.DAO.characters.currentChar.happiness  = 50f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 100f;
				break;
			case TutorialSteps.Sleep:
				DB.DAO.characters.currentChar.bladder  = 100f;
				DB.DAO.characters.currentChar.hygiene  = 100f;
				DB.DAO.characters.currentChar.happiness  = 100f;
				DB.DAO.characters.currentChar.fatigue  = 0f;
				DB.DAO.characters.currentChar.hunger  = 100f;
				break;
			case TutorialSteps.Complete:
				// After the tutorial, four stats start low at 10 while fatigue stays at 100.
				DB.DAO.characters.currentChar.bladder  = 10f;
				DB.DAO.characters.currentChar.hygiene  = 10f;
				DB.DAO.characters.currentChar.happiness  = 10f;
				DB.DAO.characters.currentChar.fatigue  = 100f;
				DB.DAO.characters.currentChar.hunger  = 10f;

				UIBocadilloIdea.isInstantiated = true;

				// The amount passed is the level-2 experience threshold minus the current xp. If
				// the threshold is 100 and xp is 30, 70 is passed, and if addXP adds it, xp ends
				// exactly on the threshold. If xp is already above the threshold, the amount is
				// negative.
				DB.DAO.characters.addXP(DB.DAO.characters.currentChar, DB.DAO.characters.getExperienciePerLevel(2) - DB.DAO.characters.currentChar.xp);

				// GameAnalytics TRACKER
				Tracker.trackEvent("KPI", "General", "TutorialComplete", 1f);
				Debug.Log ("Trackeando Tutorial completado");

				break;
				
			}

			// This fires after the step and the stats are stored, so listeners see the new state.
			GameMode_EventManager.TriggerEvent (new TutorialUpdated ());

			// GAMEANALYTICS TRACKER
			if (analyticsTutorialSection.ContainsKey(current))
			{
				Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, analyticsTutorialSection[current], string.Empty);
			}

			if (analyticsTutorialSection.ContainsKey(nextStep))
			{
				Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, analyticsTutorialSection[nextStep], string.Empty);
			}
		}
	}

	/// <summary>
	/// Maps tutorial steps to analytics section names. Steps not listed, such as Sleep, are tracked
	/// elsewhere or not at all.
	/// </summary>
	static Dictionary<TutorialSteps, string> analyticsTutorialSection = new Dictionary<TutorialSteps, string>
	{
		{ TutorialSteps.Hungry , "00040_ftueHungry" },
		{ TutorialSteps.Bladder , "00055_ftueBathroomWC" },
		{ TutorialSteps.Hygiene , "00070_ftueBathroomShower" },
		{ TutorialSteps.ShowSoap , "00080_ftueBathroomSoap" },
		{ TutorialSteps.ShowShower , "00090_ftueBathroomWater" },
		{ TutorialSteps.Happiness , "00110_ftueGotoGamingRoom" },
		{ TutorialSteps.Cerdito , "00240_ftueGotoSleep" },
		{ TutorialSteps.Despertarse , "00250_ftueWakeup" }
	};

	/// <summary>
	/// Sets the step directly, forward or backward, with no guard, no stat preset and no analytics.
	/// Only TutorialUpdated is fired.
	/// </summary>
	public static void BackToStep(TutorialSteps back) {
		DB.DAO.accounts.userAccount.tutorial_step = (int) back;

		GameMode_EventManager.TriggerEvent (new TutorialUpdated ());
	}
	
	public static void CheckTutorialState() {
		// The step is read once here. For the playroom, posmessagePlayroom may still advance it
		// from Start.
		TutorialSteps currentTutorial = TutorialManager.GetCurrentTutorial ();
		// At Start, a sleeping character is woken with sleep(0) and the player is sent to idle
		// before the first message is placed. The null checks keep this from running when no
		// character is loaded.
		if (DB.DAO.characters != null && DB.DAO.characters.currentChar != null &&
		    currentTutorial == TutorialSteps.Start &&
		    DB.DAO.characters.currentChar.sleeping == 1) {
			GameMode_Base.Get().PlayerStatus.sleep(0);
			GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
		}
		TutorialManager.DestroyMano ();
		TutorialManager.setmessage (currentTutorial);

	}
	
	/// <summary>
	/// Places the hand in world space at z 0 and plays the named Animator state. The prefab must
	/// carry an Animator, or GetComponent returns null and Play throws.
	/// </summary>
	public static void InstantiateMano(string state, float posx, float posy) {
		TutorialManager.DestroyMano ();

		GameObject prefab = TSResources.GUI.Tutorial.HandTutorial.Load ();
		mano = GameObject.Instantiate (prefab, new Vector3 (posx, posy, 0), Quaternion.identity);			

		Animator animator = mano.GetComponent<Animator> ();
		animator.Play (state);
	}

	/// <summary>
	/// Places the hand inside an open GUI screen. If that screen is not open, nothing is created,
	/// and because DestroyMano already ran, no hand is left showing.
	/// </summary>
	private static void InstantiateManoGUI(string state, float posx, float posy, GUIType gui, int anchor = 0) {
		TutorialManager.DestroyMano ();

		if(GM.Get().IsScreenOpen (gui)) {
			Transform instantiateParent = GM.Get().GetGUI(gui).screen.transform;
			RectTransform parentRect = instantiateParent as RectTransform;

			GameObject prefab = TSResources.GUI.Tutorial.HandTutorialDuel.Load();
			// anchor 1 measures posy down from the parent rect's top edge, -1 measures it up from
			// the bottom edge, and 0 uses it unchanged. With yMin -540, posy 100 and anchor -1,
			// posy becomes -440.
			if(anchor == 1)
				posy = parentRect.rect.yMax - posy;
			else if(anchor == -1)
				posy = parentRect.rect.yMin + posy;
			
			mano = GameObject.Instantiate (prefab, new Vector3 (posx, posy, 0), Quaternion.identity);
			// SetParent keeps the world position, but localPosition is overwritten two lines
			// later. The final position is therefore posx, posy in the parent's local space, at a
			// local scale of 80.
			mano.transform.SetParent(instantiateParent, true);
			mano.transform.localScale = new Vector2(80, 80);
			mano.transform.localPosition = new Vector3(posx, posy, 0);

			Animator animator = mano.GetComponent<Animator> ();
			animator.Play (state);
		}
	}

	/// <summary>
	/// Without a HouseController module, or in a room not listed, no message or hand is shown.
	/// Bathroom and Shower share one routine.
	/// </summary>
	public static void setmessage(TutorialSteps step) {
		ModuleBase mb = GameMode_Base.Get().GetModule(typeof(HouseController));
		if ( mb != null )
		{
            if ((mb as HouseController).currentRoom == RoomType.Playroom) {		
				posmessagePlayroom (step);
			}
			if ((mb as HouseController).currentRoom == RoomType.Kitchen) {
				posmessageKitchen(step);
			}
            if ((mb as HouseController).currentRoom == RoomType.Bathroom || 
			    (mb as HouseController).currentRoom == RoomType.Shower) {
				posmessageBathroom (step);
			}
			if ((mb as HouseController).currentRoom == RoomType.Bedroom) {
				posmessageBedroom (step);
			}	
		}    
	}
	
	public static void posmessagePlayroom(TutorialSteps step) {

		// Only the playroom advances Start automatically. The step is re-read so the switch
		// handles the step just entered, normally Hungry.
		if (step == TutorialSteps.Start) {
			MoveToNextStep(TutorialSteps.Start);
			step = GetCurrentTutorial();
		}
		switch(step){
		case TutorialSteps.Start:
			break;
		case TutorialSteps.Hungry:		
			UITutorialBocadillo.setNextMessage("_ui_tutorial_kitchen_go");
			InstantiateManoGUI("Click", -200f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowXP:
			break;
		case TutorialSteps.Bladder:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_go");
			InstantiateManoGUI("Click", -20f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowXPBladder:
			break;
		case TutorialSteps.Hygiene:					
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_shower", -400, 0, true);
			InstantiateManoGUI("Click", -20f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowSoap:
			break;
		case TutorialSteps.ShowBubbles:
			break;
		case TutorialSteps.ShowShower:
			break;
		case TutorialSteps.ShowWater:
			break;
		case TutorialSteps.Happiness:
			GameObject prefab = TSResources.GUI.Tutorial.HandTutorial.Load();

			InstantiateMano("Click",2f, -2f);

			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_duel", -400, 0, true);
			break;
		case TutorialSteps.Acariciar:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_pet", 0, 0, false);
			InstantiateMano("DragDown", -0.5f, -6f);
			break;
		case TutorialSteps.Sleep:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_go", 0, 0, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Cerdito:
			// The cast assumes the player is in StateIdle. In any other state the cast throws
			// InvalidCastException, and the message and hand are not shown.
			GameMode_EventManager.AddListener<ToggleBedEvent> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnToggleBedEvent);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_sleep", 0, 0, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Despertarse:
			break;
		case TutorialSteps.Complete:			
			break;
		}
	}
	
	public static void posmessageKitchen(TutorialSteps step){
		switch(step){
		case TutorialSteps.Start:
			// The kitchen hides the HOME GUI for most steps and shows it again only at Complete.
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.Hungry:	
			// When there is no food to drag or hunger is already above 90, the step is finished
			// without feeding. Invoke looks up HungryTutorialComplete by name on the PlayerStatus
			// component, not in this class, and delay 0 runs it on a coming frame.
			if(DB.DAO.account_food_inventory.fill().Count == 0 || DB.DAO.characters.currentChar.hunger > 90) {
				GameMode_Base.Get().PlayerStatus.Invoke("HungryTutorialComplete", 0);
			} else {
				// Otherwise the drag hand and the eat message prompt the player to feed the
				// character.
				InstantiateMano("Drag",-2f, -5f);
				UITutorialBocadillo.setNextMessage("_ui_tutorial_kitchen_eat", 0, 400, false);
			}
			break;
		case TutorialSteps.ShowXP:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.Bladder:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_go", 0, 400, false);
			InstantiateManoGUI("Click", -20f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowXPBladder:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.Hygiene:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_shower", 0, 400, false);
			InstantiateManoGUI("Click", -20f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowSoap:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.ShowBubbles:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.ShowShower:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.ShowWater:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.Happiness:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_go", 0, 400, false);
			InstantiateManoGUI("Click", -380f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Acariciar:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_pet", 0, 400, false);
			InstantiateMano("DragDown",-0.5f, 0);
			break;
		case TutorialSteps.Sleep:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_go", 0, 400, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Cerdito:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_sleep", 0, 400, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Despertarse:
			GM.Get().DisableGUI(GUIType.HOME);
			break;
		case TutorialSteps.Complete:
			GM.Get().ShowGUI(GUIType.HOME);
			break;
		}
	}
	
	
	public static void posmessageBathroom(TutorialSteps step){
		switch(step){
		case TutorialSteps.Start:
			break;
		case TutorialSteps.Hungry:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_kitchen_go");
			break;
		case TutorialSteps.ShowXP:
			break;
		case TutorialSteps.Bladder:
		{
			InstantiateMano("Click",-5f, 0);
			
			// Subscribes the idle state's OnStartUseToilet to StartUseToilet. Each time this case
			// runs, AddListener is called again.
			GameMode_EventManager.AddListener<StartUseToilet> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnStartUseToilet);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_go", 0, 400, false);
		}
			break;
		case TutorialSteps.ShowXPBladder:
			break;
		case TutorialSteps.Hygiene:
		{
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_shower", -400, 0, true);
			InstantiateMano("Click",1f, 3f);
			GameMode_EventManager.AddListener<StartUseShower> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnStartUseShower);
		}
			break;
		case TutorialSteps.ShowSoap:
			// The soap, bubbles, shower and water steps show only a hand gesture and no new
			// message.
			InstantiateMano("DragSoap", 3, 0);
			break;
		case TutorialSteps.ShowBubbles:
			InstantiateMano("DragBubbles",0, -1);
			break;
		case TutorialSteps.ShowShower:
			InstantiateMano("DragDown",0, 6);
			break;
		case TutorialSteps.ShowWater:
			InstantiateMano("DragShower",0, 5);
			break;
		case TutorialSteps.Happiness:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_go", 0, 0, false);
			InstantiateManoGUI("Click", -380f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Acariciar:
			GM.Get().DisableGUI(GUIType.HOME);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_pet", 0, 0, false);
			InstantiateMano("DragDown",-0.5f, -6f);
			break;
		case TutorialSteps.Sleep:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_go", 0, 0, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Cerdito:
			GameMode_EventManager.AddListener<ToggleBedEvent> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnToggleBedEvent);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_sleep", 0, 0, false);
			InstantiateManoGUI("Click", 140f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.Despertarse:
			break;
		case TutorialSteps.Complete:
			break;
		}
	}
	
	
	public static void posmessageBedroom(TutorialSteps step){
		switch(step){
		case TutorialSteps.Start:
			break;
		case TutorialSteps.Hungry:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_kitchen_go");
			break;
		case TutorialSteps.ShowXP:
			break;
		case TutorialSteps.Bladder:
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_go");
			InstantiateManoGUI("Click", -20f, 100f, GUIType.TUBIINFO, -1);
			break;
		case TutorialSteps.ShowXPBladder:
			break;
		case TutorialSteps.Hygiene:					
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_shower", -400, 0, true);
			break;
		case TutorialSteps.ShowSoap:
			break;
		case TutorialSteps.ShowBubbles:
			break;
		case TutorialSteps.ShowShower:
			break;
		case TutorialSteps.ShowWater:
			break;
		case TutorialSteps.Happiness:
			break;
		case TutorialSteps.Acariciar:
			break;
		case TutorialSteps.Sleep:
			// Sleep has no entry in analyticsTutorialSection, so its Complete and Start events are
			// sent here with fixed section names. They are sent only when this step is shown in
			// the bedroom.
			Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00220_ftueGotoBedroom", string.Empty);
			Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00230_ftueTryPiggyBank", string.Empty);
			
			InstantiateMano("Click", 2, -7);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_pig", 10, 200, false);
			GameMode_EventManager.AddListener<GrindPiggyBank> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnClickPiggyBank);
			break;
		case TutorialSteps.Cerdito:
			
			// Unlike the playroom and bathroom routines, this one checks the state type before
			// casting, so a non-idle player just gets no bed listener.
			if(GameMode_Base.Get().Player.getCurrentState() is StateIdle)
				GameMode_EventManager.AddListener<ToggleBedEvent> (((StateIdle)GameMode_Base.Get().Player.getCurrentState()).OnToggleBedEvent);
			
			InstantiateMano("Click",-5, -2);
			UITutorialBocadillo.setNextMessage("_ui_tutorial_bedroom_sleep", 10, 200, false);
			
			break;
		case TutorialSteps.Despertarse:
			// The hand for waking up is delayed 4 seconds. PlayerStatus hosts the coroutine
			// because this class is not a MonoBehaviour.
			IEnumerator t = InstantiateManoTimer(4f, "Click", 2, 0, RoomType.Bedroom);
			GameMode_Base.Get().PlayerStatus.StartCoroutine(t);
			break;
		case TutorialSteps.Complete:
			break;
		}		
	}
	
	/// <summary>
	/// Waits 2 seconds, then shows the go-to-playroom prompt unless the bubble is already queued
	/// with the duel message. If the TUTORIALMESSAGE GUI is missing, the key stays empty and the
	/// prompt is shown.
	/// </summary>
	static IEnumerator showManoHappiness()
	{	
		yield return new WaitForSeconds(2f);
		
		string nextMessageKey = string.Empty;
		CanvasLoader cl = GM.Get().GetGUI(GUIType.TUTORIALMESSAGE);
		if (cl != null)
		{
			nextMessageKey = cl.screen.GetComponent<UITutorialBocadillo>().GetNextMessageKey();
		}
		
		if (nextMessageKey != "_ui_tutorial_playroom_duel")
		{
			UITutorialBocadillo.setNextMessage("_ui_tutorial_playroom_go", 70, 0, false);
			InstantiateManoGUI("Click", -380f, 100f, GUIType.TUBIINFO, -1);
		}

		yield return null;
	}
	
	/// <summary>
	/// mano keeps its reference after Destroy, but Unity's overloaded comparison treats a destroyed
	/// object as null, so a repeated call does nothing.
	/// </summary>
	public static void DestroyMano() {
		if(mano != null)
			GameObject.Destroy (mano);
	}
	
	/// <summary>
	/// Safe to call at any time: MoveToNextStep ignores the call unless the current step is Hungry.
	/// </summary>
	public static void HungryTutorialComplete() {
		Debug.Log("HungryTutorialComplete");
		TutorialManager.MoveToNextStep(TutorialSteps.Hungry);
	}

	/// <summary>
	/// Advances only when the current step is Bladder, because MoveToNextStep checks the argument
	/// against the stored step.
	/// </summary>
	static void statBladderTutorialComplete() {		
		Debug.Log("BladderTutorialComplete");
		TutorialManager.MoveToNextStep(TutorialSteps.Bladder);
	}

	/// <summary>
	/// The wait is measured in scaled time by WaitForSeconds. Afterwards the room and tutorial
	/// state are checked again, so no hand appears if the player has left the room or the tutorial
	/// has finished in the meantime.
	/// </summary>
	static IEnumerator InstantiateManoTimer(float waitTime, string state, int posx, int posy, RoomType room) {
		Debug.Log("la mano retardada surge de la nada!!!!!!!!!!!!!!!!!!!!!!!");
		yield return new WaitForSeconds(waitTime);
		
		ModuleBase mb = GameMode_Base.Get().GetModule(typeof(HouseController));
		if (mb != null && (mb as HouseController).currentRoom == room && TutorialManager.GetCurrentTutorial() != TutorialSteps.Complete)
		{
			TutorialManager.InstantiateMano(state, posx, posy);
		}
	}
}
