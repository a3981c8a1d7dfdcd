/*
 * Puts the player character to sleep while this state is active. OnEnter plays the sleep audio and
 * subscribes the room, bed and piggy-bank listeners, plus the deck and duel listeners once the
 * tutorial is complete. It then shows the info and HUD panels, and StartSleep swaps the bedroom
 * decorations for the sleep wall, hides the character and schedules the eye and zzz effects as
 * coroutines on the game mode object. OnExit runs StopSleep, which undoes those visual changes and
 * cancels the pending particle coroutine through the shared sleepc handle, and then removes the
 * listeners. The animator listener added in Init stays for the object's lifetime and drives
 * Locked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StateSleep : BaseLogedState
{

	public static string Name = null;

	GamePropBase DeckAnchors;
	GamePropBase TableAnchors;
	GamePropBase ChestAnchors;

	GamePropBase wallAnchors;
	GamePropBase floorAnchors;
	GamePropBase bedAnchors;
	GamePropBase furnitureAnchors;
	GamePropBase sleepAnchors;
	/// <summary>
	/// Handle of the delayed particle coroutine started by StartSleep; StopSleep stops it so the
	/// zzz effect cannot switch on after sleep has ended.
	/// </summary>
	Coroutine sleepc;

	/// <summary>
	/// Server time captured on each OnEnter.
	/// </summary>
	private long sleepingtime;

	public StateSleep()
	{
		StateSleep.Name = "Sleep";
		Priority = 1;
		this.Reset();
	}

	public override void Reset()
	{
		this.Locked = false;
		this.BlocksPopUps = false;
	}

	public override void Init(AnimationManager _manager)
	{

		base.Init(_manager);
		// Subscribed once here rather than in OnEnter, so Locked keeps following the idle
		// animation even while another state is active; OnDestroy removes it.
		GameMode_EventManager.AddListener<AnimatorEvent> (OnAnimatorEvent);

	}

	private void OnDestroy()
	{
		GameMode_EventManager.RemoveListener<AnimatorEvent> (OnAnimatorEvent);
	}

	/// <summary>
	/// Only idle-animation events matter: ENTER unlocks the state and EXIT locks it, so Locked
	/// follows the idle animation.
	/// </summary>
	private void OnAnimatorEvent(AnimatorEvent e)
	{
		// Compares the exact runtime type, so a subclass of AnimationListenerIdle would not match.
		if (e.listenerType.GetType() == typeof(AnimationListenerIdle))
		{
			if (e.animatorEventType == TubiEnums.AnimatorEventType.ENTER)
			{
				Locked = false;

			}
			if (e.animatorEventType == TubiEnums.AnimatorEventType.EXIT)
			{
				Locked = true;
			}
		}
	}

	/// <summary>
	/// Registered only between OnEnter and OnExit, so the bed toggle wakes the player only while
	/// this state is active. It advances the wake-up tutorial step, calls sleep(0) on the player
	/// status and sends the player a goToIdlePlayerEvent.
	/// </summary>
	private void OnToggleBedEvent(ToggleBedEvent e)
	{
		Debug.Log("vamos al envento de despertarse");
		
		TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Despertarse);

		GameMode_Base.Get().PlayerStatus.sleep(0);
		GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
		
	}

	#region overrides

	public override void OnEnter()
	{
		base.OnEnter();
		Debug.Log("!*!*!*!Entering sleep!*!*!*!");

        SoundManager.setCurrentMusic("sleeping");
        SoundManager.playVoice("v_bedroom_gosleep");
		SoundManager.playVoice("v_bedroom_sleeping",4);

		// Deck and duel clicks are handled only after the tutorial is complete; OnExit removes
		// both listeners either way.
		if(TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Complete) {
			GameMode_EventManager.AddListener<DeckManagerEvent>(OnClickDeckManager);
			GameMode_EventManager.AddListener<StartDuelEvent> (OnClickTableManager);
		}
		GameMode_EventManager.AddListener<ToggleBedEvent>(OnToggleBedEvent);
		GameMode_EventManager.AddListener<GrindPiggyBank>(OnClickPiggyBank);
		GameMode_EventManager.AddListener<ChangeHouseRoomEvent>(OnRoomChanged);

		GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
		GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

		ModuleBase houseController;
		houseController = GameMode_Base.Get().GetModule(typeof(HouseController));
		// Shows the kitchen panel if sleep starts while the kitchen is the current room;
		// OnRoomChanged keeps it in sync afterwards, and OnExit always hides it.
		if (houseController != null && (houseController as HouseController).currentRoom == TubiEnums.RoomType.Kitchen)
		{
			GM.Get().ShowGUI(TubiEnums.GUIType.KITCHEN);
		}

		// HOME appears only when no tutorial section is showing and the tutorial is complete.
		if (!TutorialSectionsManager.showingTutorial && TutorialManager.GetCurrentTutorial()==TubiEnums.TutorialSteps.Complete) {
			GM.Get().ShowGUI (TubiEnums.GUIType.HOME);
		}

		sleepingtime = ServerController._instance.GetTime();
		List<ActionParameter> le = new List<ActionParameter>();

		// StartSleep runs before StartSleepEvent is triggered, so the decoration swap and the
		// hidden character are already applied when the event goes out.
		StartSleep();

		Module_Decorations module = (GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations);
		if (module) {
			wallAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_wall);
			floorAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_floor);
			bedAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_bed);
			furnitureAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_furniture);
			sleepAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.sleep_bedroom_wall);
		}


		GameMode_EventManager.TriggerEvent(new StartSleepEvent());

		TutorialManager.CheckTutorialState();
	}

	public override void OnExit()
	{
		Debug.Log("dejo de dormir");
		base.OnExit();
		// Visuals are restored before the listeners are removed and StopSleepEvent is triggered.
		StopSleep();


		GameMode_EventManager.RemoveListener<ToggleBedEvent>(OnToggleBedEvent);
		GameMode_EventManager.RemoveListener<GrindPiggyBank>(OnClickPiggyBank);
		GameMode_EventManager.RemoveListener<StartDuelEvent> (OnClickTableManager);
		GameMode_EventManager.RemoveListener<DeckManagerEvent>(OnClickDeckManager);
		GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(OnRoomChanged);


		List<ActionParameter> le = new List<ActionParameter>();

		Debug.Log("desregistrando");
		

		GameMode_EventManager.TriggerEvent(new StopSleepEvent());
		TutorialManager.DestroyMano();

		GM.Get().DisableGUI(TubiEnums.GUIType.KITCHEN);
	}

	public override void OnUpdate(float dt)
	{
	}

	public override void ManageEvent(BaseEvent eEvent)
	{
		base.ManageEvent(eEvent);
	}

	#endregion


	public override string GetName()
	{
		return Name;
	}

	private void StopSleep()
	{
        // Shows the character again and stops the particles. Even with a zero wait, the particle
        // coroutine resumes on a later frame rather than inside this call.
        GameMode_Base.Get().Player.charCustom.gameObject.SetActive(true);
        GameMode_Base.Get().StartCoroutine (DisableSleepParticles (0));

		// Cancels a particle start that is still waiting out startZZZ; if sleep ends within 4.2 s,
		// the zzz effect is never shown.
		if (sleepc != null) {
			GameMode_Base.Get ().StopCoroutine (sleepc);
		}

		Module_Decorations module = (GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations);
		// Mirrors StartSleep: the four regular bedroom families are re-enabled and the sleep wall
		// is hidden. Each anchor is checked on its own, because a family may have no anchor.
		if (module) {
			wallAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_wall);
			floorAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_floor);
			bedAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_bed);
			furnitureAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_furniture);
			sleepAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.sleep_bedroom_wall);
			if (wallAnchors != null) {
				wallAnchors.gameObject.SetActive (true);
			}
			if (floorAnchors != null) {
				floorAnchors.gameObject.SetActive (true);
			}
			if (bedAnchors != null) {
				bedAnchors.gameObject.SetActive (true);
			}
			if (furnitureAnchors != null) {
				furnitureAnchors.gameObject.SetActive (true);
			}
			if (sleepAnchors != null) {
				sleepAnchors.gameObject.SetActive (false);
			}
		}
		// Hidden here directly, because the DisableEyes coroutine started by StartSleep is not
		// kept in a field.
		GameMode_Base.Get().Player.charCustom.sleep_eye.SetActive (false);

		SoundManager.StopVoice("v_bedroom_sleeping");
	}

	private void StartSleep()
	{
		Module_Decorations module = (GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations);
		if (module) {
			wallAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_wall);
			floorAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_floor);
			bedAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_bed);
			furnitureAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_furniture);
			sleepAnchors = module.getDecorationAnchor(TubiEnums.DecoFamily.sleep_bedroom_wall);
			if (wallAnchors != null) {
				wallAnchors.gameObject.SetActive (false);
			}
			if (floorAnchors != null) {
				floorAnchors.gameObject.SetActive (false);
			}
			if (bedAnchors != null) {
				bedAnchors.gameObject.SetActive (false);
			}
			if (furnitureAnchors != null) {
				furnitureAnchors.gameObject.SetActive (false);
			}
			if (sleepAnchors != null) {
				sleepAnchors.gameObject.SetActive (true);
			}
		}

		ModuleBase houseController;
		houseController = GameMode_Base.Get().GetModule(typeof(HouseController));
		// Open eyes are shown only when the player is in the bedroom and not visiting; EnableEyes
		// rechecks the player's state before showing them.
		if ((houseController as HouseController).currentRoom == TubiEnums.RoomType.Bedroom && !GameMode_Base.Get().ActionManager.visiting) {
			GameMode_Base.Get ().StartCoroutine (EnableEyes(0));
		}

		// Timeline with startZZZ = 4.2: at 0 s the character is hidden and, in the bedroom, the
		// eyes are shown on a following frame. At 4.2 s DisableEyes hides the eyes, and
		// EnableSleepParticles places and plays the zzz effect.
		GameMode_Base.Get().Player.charCustom.gameObject.SetActive(false);
		GameMode_Base.Get().StartCoroutine (DisableEyes (startZZZ));

		sleepc = GameMode_Base.Get().StartCoroutine (EnableSleepParticles (startZZZ));

	}
    /// <summary>
    /// Delay in seconds before the eyes close and the zzz particles start.
    /// </summary>
    float startZZZ = 4.2f;
    IEnumerator EnableSleepParticles(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

        // Each reference is null-checked because this runs seconds after StartSleep, when the game
        // mode, spawner or character may no longer be available.
        if (GameMode_Base.Get () != null && GameMode_Base.Get ().SpawnerManager != null)
        {
            Transform t = GameMode_Base.Get ().SpawnerManager.CalculateSleepSpawnPoint ();
            if (t != null && GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.charCustom != null && GameMode_Base.Get().Player.charCustom.sleep_zzz != null)
            {
                GameMode_Base.Get ().Player.charCustom.sleep_zzz.transform.position = t.position;
            
                GameMode_Base.Get ().Player.charCustom.sleep_zzz.gameObject.SetActive (true);
                GameMode_Base.Get ().Player.charCustom.sleep_zzz.Play ();
            }
		}
	}

	IEnumerator DisableSleepParticles(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		GameMode_Base.Get().Player.charCustom.sleep_zzz.Stop();
		GameMode_Base.Get().Player.charCustom.sleep_zzz.gameObject.SetActive (false);
	}

	IEnumerator EnableEyes(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// Skips the eyes if the player has moved into the visit state during the wait.
		if (GameMode_Base.Get ().Player.getCurrentStateName() != StateVisitTubi.Name) {
			GameMode_Base.Get ().Player.charCustom.sleep_eye.SetActive (true);
		}
	}

	IEnumerator DisableEyes(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		GameMode_Base.Get().Player.charCustom.sleep_eye.SetActive (false);
	}

	public void OnClickDeckManager(DeckManagerEvent e)
	{
		Debug.Log("click!");
		var se = new ShowCardManagerEvent();
		GameMode_Base.Get().Player.ManageEvent(se);
	}

	public void OnClickTableManager(StartDuelEvent e)
	{
		// Subscribed only after the tutorial is complete; starts the battle with both string
		// arguments empty.
		GameMode_Base.Get().ActionManager.onStartBattle (string.Empty, string.Empty);
	}

	private void OnClickPiggyBank(GrindPiggyBank e)
	{
        DB.Ccharacters curChar = DB.DAO.characters.currentChar;
        // Everything below runs only when grindPiggyBankMoney reports success for the current
        // character.
        if (DB.DAO.characters.grindPiggyBankMoney(curChar.id))
        {
            Module_Decorations module = (GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations);
            if (module)
            {
                DecorationAnchor anchor = module.getDecorationAnchor(TubiEnums.DecoFamily.bedroom_toy);

                float piggyBankCoins = (float)curChar.piggybank_coins;
                Debug.Log("piggyBankCoins before add to account: " + piggyBankCoins);

                // Subtracts the value just read, so the local balance ends at zero (for example,
                // 35 minus 35 leaves 0) before the piggy-bank animation is told to update.
                curChar.piggybank_coins -= piggyBankCoins;

                GameMode_EventManager.TriggerEvent(new UpdateAnimPiggyBank());
            }
            // The happy animation plays on success even when the decorations module is missing.
            m_anim_manager.ToHappy();
        }


	}

	private void OnRoomChanged(ChangeHouseRoomEvent ev)
	{
		// Any room other than the kitchen hides the kitchen panel.
		if (ev.roomType == TubiEnums.RoomType.Kitchen) {
			GM.Get().ShowGUI(TubiEnums.GUIType.KITCHEN);
		} else {
			GM.Get().DisableGUI(TubiEnums.GUIType.KITCHEN);
		}
	}
}
