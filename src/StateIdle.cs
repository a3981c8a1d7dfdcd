/*
 * Runs the character's idle state: while it is active, it turns bed, shower, toilet, piggy-bank,
 * deck and duel events into need checks, animations and room changes, and turns swipes on the
 * character's collider into hits or petting. OnEnter decides what gets registered. During the
 * tutorial or the PreWardrobe section, only the listeners that the current step needs are added;
 * otherwise InitListeners and RegisterSwipes add the full set. OnExit removes them again through
 * unRegistreListeners plus the tutorial, room and mouse-up listeners. Hit counters and swipe
 * fields persist across calls and drive the hit, bullying and petting logic, and OnUpdate
 * re-checks need animations every 15 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using DB;

public class StateIdle : BaseLogedState {
   /// <summary>
   /// Static and hiding the base member, so every instance shares it; it stays null until a
   /// constructor runs, and GetName returns it.
   /// </summary>
   public new static string Name = null;

   public StateIdle() {
      // Priority 1 is handed to the base state; how priorities are compared is decided outside
      // this class.
      Name = "Idle";
      Priority = 1;
      Reset ();
   }

   public override void Reset() {
      // Locked is later driven by OnAnimatorEvent: cleared on the idle animation's ENTER and set
      // on its EXIT.
      Locked = false;
      BlocksPopUps = false;
   }

   //--------------------------------------------------------------------------------------------------
   //FUNCS
   //--------------------------------------------------------------------------------------------------
   public override void Init(AnimationManager _manager) {
      base.Init (_manager);
      // Subscribed once at Init rather than in OnEnter, so Locked keeps following the animator
      // even while the state is not active.
      GameMode_EventManager.AddListener <AnimatorEvent> (OnAnimatorEvent);
   }

   void OnDestroy() {
      GameMode_EventManager.RemoveListener <AnimatorEvent> (OnAnimatorEvent);
   }

   void OnAnimatorEvent(AnimatorEvent e) {
      // Compares the runtime type of listenerType, so animator events coming from any other
      // listener type are ignored.
      if (e.listenerType.GetType () == typeof (AnimationListenerIdle)) {
         switch (e.animatorEventType) {
            case TubiEnums.AnimatorEventType.ENTER:
               Locked = false;
               break;
            case TubiEnums.AnimatorEventType.EXIT:
               Locked = true;
               break;
         }
      }
   }

   public void OnToggleBedEvent(ToggleBedEvent e) {
      // Nothing happens unless the info screen is interactable, so bed taps are dropped while that
      // screen is locked.
      UITubiInfo info = GM.Get ().GetGUI (TubiEnums.GUIType.TUBIINFO).screen.GetComponent <UITubiInfo> ();
      if (info.interactable_b) {
         // Read before MoveToNextStep, so the sleep check below uses the step as it was before
         // advancing.
         TubiEnums.TutorialSteps tutorial = TutorialManager.GetCurrentTutorial ();
         if (tutorial != TubiEnums.TutorialSteps.Complete) {
            TutorialManager.MoveToNextStep (TubiEnums.TutorialSteps.Cerdito);
         }

         // While the tutorial is not complete the character always sleeps; afterwards it needs
         // fatigue below the maximum and bladder, happiness and hunger all at or above the one
         // gb_needs_fatigue_min_bladder value. Example with minimum 20 and maximum 80: fatigue 50,
         // bladder 10 fails and falls through to SetHasPee.
         if (tutorial != TubiEnums.TutorialSteps.Complete || (DB.DAO.characters.currentChar.fatigue < DB.DAO.game_balance.gb_needs_fatigue_max.value &&
                          DB.DAO.characters.currentChar.bladder >= DB.DAO.game_balance.gb_needs_fatigue_min_bladder.value &&
                          DB.DAO.characters.currentChar.happiness >= DB.DAO.game_balance.gb_needs_fatigue_min_bladder.value &&
                          DB.DAO.characters.currentChar.hunger >= DB.DAO.game_balance.gb_needs_fatigue_min_bladder.value)) {
            GameMode_Base.Get ().PlayerStatus.sleep (1);
            GameMode_Base.Get ().Player.ManageEvent (new StartSleepingPlayerEvent ());
            SoundManager.playSound ("go_sleep");
         } else {
            // A low bladder is reported first; any other failed condition, including fatigue at or
            // above the maximum, ends in the angry animation.
            if (DB.DAO.characters.currentChar.bladder < DB.DAO.game_balance.gb_needs_fatigue_min_bladder.value) {
               m_anim_manager.SetHasPee ();
            } else {
               m_anim_manager.ToAngry ();
            }
         }
      }
   }

   public void OnStartUseShower(StartUseShower e) {
      // The cast throws if GetModule returns a module of another type; a null result fails on the
      // next line.
      HouseController houseController = (HouseController)GameMode_Base.Get ().GetModule (typeof (HouseController));

      houseController.ChangeRoom (TubiEnums.RoomType.Shower);
   }

   public void OnStartUseToilet(StartUseToilet e) {

      // Peeing is allowed only when bladder is at or under gb_needs_fatigue_max_bladder, and the
      // tutorial hand is removed only in that case.
      if (DB.DAO.characters.currentChar.bladder <= DB.DAO.game_balance.gb_needs_fatigue_max_bladder.value) {
         GameMode_Base.Get ().Player.ManageEvent (new StartPeePlayerEvent ());
         TutorialManager.DestroyMano ();
      } else {
         m_anim_manager.ToAngry ();
      }
   }

   public void OnClickPiggyBank(GrindPiggyBank e) {
      DB.Ccharacters currentCharacter = DB.DAO.characters.currentChar;

      // Everything below runs only when grindPiggyBankMoney returns true; on false there is no
      // animation at all.
      if (DB.DAO.characters.grindPiggyBankMoney (currentCharacter.id)) {
         Module_Decorations decoration_module = GameMode_Base.Get ().GetModule (typeof (Module_Decorations)) as Module_Decorations;

         if (decoration_module) {
            DecorationAnchor bedroom_toy_anchor = decoration_module.getDecorationAnchor (TubiEnums.DecoFamily.bedroom_toy);

            float piggyBankCoins = currentCharacter.piggybank_coins;
            Debug.Log ("piggyBankCoins before add to account: " + piggyBankCoins);

            // Subtracting the full amount leaves piggybank_coins at zero before the piggy-bank
            // animation is told to update.
            currentCharacter.piggybank_coins -= piggyBankCoins;

            GameMode_EventManager.TriggerEvent (new UpdateAnimPiggyBank ());
         }
         // Happy animation plays after any successful grind, even when the decorations module is
         // missing.
         m_anim_manager.ToHappy ();
      }
   }

   public override void OnEnter() {
      base.OnEnter ();

      SoundManager.setCurrentMusic ("main_theme", (() => {
         SoundManager.instance.CancelMusicEnds ();
      }));

      if (GameMode_Base.Get ().Player != null && GameMode_Base.Get ().Player.charCustom != null) {
         GameMode_Base.Get ().Player.charCustom.Dress ();
      }
      numHits = 0;
      // Setting the timer 14 seconds in the past makes OnUpdate's 15-second check fire about one
      // second after entering.
      lastTimeChange = Time.realtimeSinceStartup - 14f;
      if (m_anim_manager.m_animator != null) {
         m_anim_manager.ToIdle ();
      }

      TubiEnums.TutorialSteps tutorial = TutorialManager.GetCurrentTutorial();

      Debug.Log("En el idle!!!!!!!!"+DAO.characters.nextlevel);
      // A pending level-up takes precedence: the flag is cleared so it fires once, and the popups
      // and room handling in the else branch are skipped on this entry.
      if (DAO.characters.nextlevel) {
         Debug.Log("IDLE LEVELUP");
         DB.DAO.characters.nextlevel = false;
         GameMode_EventManager.TriggerEvent(new CharacterLevelUp());
      }else{
         int completedTutorial = 0;
         if (DB.DAO.account_progress.getByid ("ap_tutorial") != null)
            completedTutorial = DB.DAO.account_progress.getByid ("ap_tutorial").value;
         
         int tutorialCount = DB.DAO.tutorial.numtutorials();
         // Popups show only when the step is Complete and the stored ap_tutorial progress has
         // reached the tutorial count, which stays 0 when that entry is missing.
         if (tutorial == TubiEnums.TutorialSteps.Complete && completedTutorial >= tutorialCount) {
            // At most one popup per entry, in this order: offers, then review, then new messages;
            // each flag is cleared when shown, so a later OnEnter can show the next one.
            if (showOffersPopup) {
               showOffersPopup = false;
               GM.Get ().ShowOfferAlert ();
            } else if (showReviewPopup) {
               showReviewPopup = false;
               GM.Get ().ShowReviewPopup ();

            } else if (UIHome.numNewMessages > 0 && !new_messages_first_time_showed) {
               new_messages_first_time_showed = true;
               GM.Get ().ShowAlert (LocaleManager.getLiteral ("_ui_alert_title_atention"), LocaleManager.getLiteral ("_ui_alert_new_messages_desc"), false, delegate(bool ok) {
                  GameMode_Base.Get ().Player.ManageEvent (new ShowProfileEvent ());
               });
            }
         }

         HouseController houseController = (HouseController)GameMode_Base.Get ().GetModule (typeof (HouseController));
         // Coming back from the LevelUp room sends the player to the Playroom; the kitchen GUI is
         // shown only while in the Kitchen and disabled in every other case.
         if(houseController!=null && houseController.currentRoom == TubiEnums.RoomType.LevelUp){
            houseController.ChangeRoom(TubiEnums.RoomType.Playroom);
         }else if (houseController != null && houseController.currentRoom == TubiEnums.RoomType.Kitchen) {
            GM.Get().ShowGUI (TubiEnums.GUIType.KITCHEN);
         } else {
            GM.Get().DisableGUI (TubiEnums.GUIType.KITCHEN);
         }
      }
      // The tutorial and the PreWardrobe section get a restricted setup; only the final else wires
      // all listeners and swipes.
      if (tutorial != TubiEnums.TutorialSteps.Complete || TutorialSectionsManager.currentSection == TubiEnums.TutorialSections.PreWardrobe) {
         if (TutorialSectionsManager.currentSection == TubiEnums.TutorialSections.PreWardrobe)
            GM.Get().ShowGUI (TubiEnums.GUIType.HOME);
         else
            GM.Get().DisableGUI (TubiEnums.GUIType.HOME);
         
         Debug.Log("enseñamos el hud y el tubiinfo");
         GM.Get ().ShowGUI (TubiEnums.GUIType.HUD);
         GM.Get().ShowGUI (TubiEnums.GUIType.TUBIINFO);
         if(DB.DAO.characters.currentChar!=null){
            // Re-entering idle during any shower sub-step rewinds the tutorial to Hygiene.
            if (tutorial == TubiEnums.TutorialSteps.ShowShower || tutorial == TubiEnums.TutorialSteps.ShowSoap ||
                tutorial == TubiEnums.TutorialSteps.ShowBubbles || tutorial == TubiEnums.TutorialSteps.ShowWater) {
               TutorialManager.BackToStep(TubiEnums.TutorialSteps.Hygiene);
            }
            if (tutorial == TubiEnums.TutorialSteps.Despertarse && DB.DAO.characters.currentChar.sleeping == 0) {
               TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Despertarse);
            }
            if (tutorial == TubiEnums.TutorialSteps.Happiness) {
               // During the Happiness step only the duel listener is added, so the table still
               // starts a battle while the other taps stay inactive.
               GameMode_EventManager.AddListener<StartDuelEvent>(OnClickTableManager);
            }
            if(tutorial == TubiEnums.TutorialSteps.Acariciar){
               RegisterSwipes ();
            }
            if(TutorialSectionsManager.currentSection == TubiEnums.TutorialSections.PreWardrobe){
               // PreWardrobe removes every event and swipe listener; the mouse-up handler is only
               // removed by OnExit.
               unRegistreListeners();
            }
         }

      } else {
         InitListeners ();
         RegisterSwipes ();
      }

      // Added on every entry and removed in OnExit, so calls to OnEnter and OnExit must pair up or
      // these handlers are added twice.
      GameMode_EventManager.AddListener<TutorialUpdated>(UpdateTutorialState);
      GameMode_EventManager.AddListener<ChangeHouseRoomEvent>(OnRoomChanged);

      //WORKAROUND!!!
      TutorialManager.CheckTutorialState ();

      //Fijamos los colores para que no cambien
      if(DAO.characters !=null && DAO.characters.currentChar!=null && DAO.characters.currentChar.stage == 2){
         // Only for stage 2; the character must have a CharacterColorTint component, or
         // resetColors is called on null.
         m_anim_manager.m_animator.GetComponent<CharacterColorTint> ().resetColors();
      }

      GM.Get ().DisableGUI (TubiEnums.GUIType.VISITHOUSE);
      GM.Get ().DisableGUI (TubiEnums.GUIType.ANOTHERHOUSE);
   }

   //TutorialSteps
   private void OnRoomChanged(ChangeHouseRoomEvent ev){
      TubiEnums.TutorialSteps tutorial = TutorialManager.GetCurrentTutorial();
      // Compares against the enum member whose value is 0; only the Happiness step reacts to it.
      if(ev.roomType == 0){
         if(tutorial == TubiEnums.TutorialSteps.Happiness){
            GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
         }
      }else{
         if(ev.roomType == TubiEnums.RoomType.Bedroom){
            if(tutorial == TubiEnums.TutorialSteps.Sleep){
               GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
            }
         }
      }
      // In the Acariciar step the tutorial message is hidden on any room change.
      if(tutorial == TubiEnums.TutorialSteps.Acariciar){
         GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
      }

      TutorialManager.CheckTutorialState ();
   }


   /// <summary>
   /// The six listeners here match the six that unRegistreListeners removes; both lists must change
   /// together.
   /// </summary>
   private void InitListeners() {
      GameMode_EventManager.AddListener<ToggleBedEvent>(OnToggleBedEvent);
      GameMode_EventManager.AddListener<StartUseShower>(OnStartUseShower);
      GameMode_EventManager.AddListener<StartUseToilet>(OnStartUseToilet);
      GameMode_EventManager.AddListener<GrindPiggyBank>(OnClickPiggyBank);
      GameMode_EventManager.AddListener<StartDuelEvent>(OnClickTableManager);
      GameMode_EventManager.AddListener<DeckManagerEvent>(OnClickDeckManager);

      ModuleBase curroom = GameMode_Base.Get().GetModule(typeof(HouseController));
      // The HUD, info and home GUIs are not shown when there is no HouseController or the current
      // room is LevelUp.
      if(curroom!= null &&  (curroom as HouseController).currentRoom != TubiEnums.RoomType.LevelUp){
         GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
         GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
         GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
      }
   }

   public void RegisterSwipes(){
      // The start and end handlers are registered with whatever getCollider returns, but the
      // per-frame swipe handler is only registered with a non-null collider.
      InputManager.RegisterGameObjectSwipeStart (GameMode_Base.Get ().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
      InputManager.RegisterGameObjectSwipeEnd   (GameMode_Base.Get ().SpawnerManager.Pawn.getCollider(), OnSwipeEnd  );
      InputManager.RegisterMouseUp (mouseUp);

      Collider2D pawnCollider = GameMode_Base.Get ().SpawnerManager.Pawn.getCollider ();

      if(pawnCollider!=null){
         InputManager.RegisterGameObjectSwipe      (pawnCollider, OnSwipe     );
      }
   }

   /// <summary>
   /// Removing listeners that were never added, as on the tutorial path, is left to
   /// GameMode_EventManager and InputManager.
   /// </summary>
   public void unRegistreListeners(){
      GameMode_EventManager.RemoveListener<ToggleBedEvent>(OnToggleBedEvent);
      GameMode_EventManager.RemoveListener<StartUseShower>(OnStartUseShower);
      GameMode_EventManager.RemoveListener<StartUseToilet>(OnStartUseToilet);
      GameMode_EventManager.RemoveListener<GrindPiggyBank>(OnClickPiggyBank);
      GameMode_EventManager.RemoveListener<StartDuelEvent>(OnClickTableManager);
      GameMode_EventManager.RemoveListener<DeckManagerEvent>(OnClickDeckManager);

      Collider2D pawnCollider = GameMode_Base.Get ().SpawnerManager.Pawn.getCollider ();

      if(pawnCollider!=null){
         InputManager.UnRegisterGameObjectSwipe      (pawnCollider, OnSwipe     );
      }
      InputManager.UnRegisterGameObjectSwipeStart (GameMode_Base.Get ().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
      InputManager.UnRegisterGameObjectSwipeEnd   (GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
   }

   public override void OnExit() {
      base.OnExit();
      TutorialManager.DestroyMano();
      unRegistreListeners();


      GameMode_EventManager.RemoveListener<TutorialUpdated>(UpdateTutorialState);
      GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(OnRoomChanged);
      // mouseUp is unregistered here rather than in unRegistreListeners, so it survives the
      // PreWardrobe cleanup in OnEnter.
      InputManager.UnRegisterMouseUp (mouseUp);
      if (UIBocadilloIdea.Instance != null) {
         UIBocadilloIdea.Instance.Destroy ();
      }
      GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
   }

   private void UpdateTutorialState(TutorialUpdated e) {
      TutorialManager.CheckTutorialState ();
      TubiEnums.TutorialSteps tutorial = TutorialManager.GetCurrentTutorial ();
      if (tutorial == TubiEnums.TutorialSteps.Hungry || tutorial == TubiEnums.TutorialSteps.Hygiene ||
          tutorial == TubiEnums.TutorialSteps.Bladder || tutorial == TubiEnums.TutorialSteps.Sleep ||
          tutorial == TubiEnums.TutorialSteps.Acariciar) {
         // For need-related tutorial steps the timer is pushed back so need animations are
         // re-checked about one second later, as in OnEnter.
         lastTimeChange = Time.realtimeSinceStartup - 14f;
      }
   }
   //--------------------------------------------------------------------------------------------------
   // Swipes & Presses
   //--------------------------------------------------------------------------------------------------
   float _currentswipedistance;
   /// <summary>
   /// Accumulated distance at the last happiness award; OnSwipe compares whole units of the two
   /// distances.
   /// </summary>
   float _lastswipedistance;

   float _currentswipestarttime;

   public void OnSwipeStart(Collider2D collider, float value) {
      _currentswipedistance = 0f;
      _currentswipestarttime = Time.unscaledTime;
   }
   bool isPetting = false;
   GameObject mano;
   /// <summary>
   /// Swipes lasting at most 0.15 seconds count as a hit in OnSwipeEnd; longer ones can become
   /// petting.
   /// </summary>
   const float hitTime = .15f;
   private void Hit(){
      // A gap of over 6 seconds since the last counted hit resets the streak and any bullying.
      if (Time.realtimeSinceStartup - lastTimeHit > 6) {
         numHits = 0;
         bullying = false;
      }
      // Quick hits 1 to 7 each play ToHit and leave numHits at 7; the 8th plays ToBullying.
      // Further hits are ignored until 3 seconds after that, then the next one resets the count
      // and plays ToHit.
      if (numHits > 6) {
         if (bullying) {
            if (Time.realtimeSinceStartup - lastTimeHit > 3) {
               numHits = 0;
               bullying = false;
               m_anim_manager.ToHit ();
            }
         } else {
            m_anim_manager.ToBullying();
            bullying = true;
            lastTimeHit = Time.realtimeSinceStartup;
            numHits++;
            // Only the bullying reaction increments the action counters; plain hits are only
            // tracked.
            DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
            DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);
            Tracker.trackEvent("tubi_action", "bullying", string.Empty);
         }
      } else {
         Tracker.trackEvent("tubi_action", "hit", string.Empty);
         m_anim_manager.ToHit ();
         lastTimeHit = Time.realtimeSinceStartup;
         numHits++;
      }
   }

   public void OnSwipe(Collider2D collider, float value) {
      _currentswipedistance += value;
      if (!isPetting) {
         // Petting starts once the swipe has lasted longer than hitTime and covered more than 0.2
         // units; _lastswipedistance is zeroed so awards count from the start.
         if (hitTime < (Time.unscaledTime - _currentswipestarttime) && _currentswipedistance > 0.2f) {
            _lastswipedistance = 0;
            isPetting = true;
            m_anim_manager.ToPetting();
            if (GameMode_Base.Get ().Player != null && GameMode_Base.Get ().Player.charCustom != null) {
               GameMode_Base.Get ().Player.charCustom.ShowHearts ();
            }
         }
      }else {
         // One happiness point per whole unit crossed: with last at 1.05, reaching 1.8 gives
         // nothing and reaching 2.1 sends an ADDHAPPINESS action with value 1.
         if(Mathf.Floor(_currentswipedistance)- Mathf.Floor(_lastswipedistance)>=1){
            _lastswipedistance=_currentswipedistance;
            List<ActionParameter> parameters = new List<ActionParameter>();
            parameters.Add(new ActionParameter(TubiEnums.ParameterId.VALUE, TubiEnums.ParameterId.VALUE.ToString(), 1));
            GameAction action = new GameAction(TubiEnums.ActionType.ADDHAPPINESS, "Petting", parameters, ServerController._instance.GetTime(), GameMode_Base.Get().PlayerStatus.getStatus());

            GameMode_EventManager.TriggerEvent(new DataChangeValuesEvent(action));
         }
      }
   }

   public void mouseUp(int parameter1, Vector3 position){
      Debug.Log ("mouse UP!!!!!!");
      // Ends petting when the pointer is released; without petting a release does nothing.
      if (isPetting) {
         Debug.Log ("mouse UP Peting!!!!!!!");
         m_anim_manager.EndPetting ();
         if (GameMode_Base.Get ().Player != null && GameMode_Base.Get ().Player.charCustom != null) {
            GameMode_Base.Get ().Player.charCustom.HideHearts ();
         }
         DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
         DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);
         Tracker.trackEvent("tubi_action", "pet", string.Empty);

         isPetting=false;
      }
   }

   public void OnSwipeEnd(Collider2D collider, float value) {
      Debug.Log ("peting end!!!!!!");
      // Same time test as the hit threshold: a swipe of 0.15 seconds or less counts as a hit,
      // anything longer as an ended pet.
      if (hitTime >= (Time.unscaledTime - _currentswipestarttime)) {
         Hit ();
      } else {
         m_anim_manager.EndPetting ();
         DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
         DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);
         Tracker.trackEvent("tubi_action", "pet", string.Empty);
      }
      if (GameMode_Base.Get ().Player != null && GameMode_Base.Get ().Player.charCustom != null) {
         GameMode_Base.Get ().Player.charCustom.HideHearts ();
      }

      // The tutorial is re-checked only in the Acariciar step while happiness is still below 100.
      if (TutorialManager.GetCurrentTutorial () == TubiEnums.TutorialSteps.Acariciar && DB.DAO.characters.currentChar.happiness < 100) {
         TutorialManager.CheckTutorialState ();
      }
      // Resetting distance, start time and isPetting ensures the next swipe starts fresh even if
      // OnSwipeStart is not called first.
      _currentswipedistance = 0;
      _currentswipestarttime = Time.unscaledTime;
      isPetting = false;
   }

   public void OnClickDeckManager(DeckManagerEvent e)
   {
      GameMode_Base.Get().Player.ManageEvent(new ShowCardManagerEvent());
   }

   public void OnClickTableManager(StartDuelEvent e)
   {
      GameMode_Base.Get().ActionManager.onStartBattle("","");
   }

   /// <summary>
   /// Static request flags that OnEnter reads and clears after showing the matching popup.
   /// </summary>
   public static bool showOffersPopup = false;
   public static bool showReviewPopup = false;
   public static bool new_messages_first_time_showed=false;
   //--------------------------------------------------------------------------------------------------
   //UPDATE
   //--------------------------------------------------------------------------------------------------
   float lastTimeChange = -100f;
   float lastTimeHit;
   int numHits;
   bool bullying;

   public override void OnUpdate(float dt) {
      // Uses real time, not scaled time, so the 15-second interval keeps running when time scale
      // changes.
      if ((Time.realtimeSinceStartup - lastTimeChange) > 15f) {
         GameMode_Base.Get().PlayerStatus.checkNeedsAnimations();

         lastTimeChange = Time.realtimeSinceStartup;
      }
   }
   //--------------------------------------------------------------------------------------------------
   // EVENTS
   //--------------------------------------------------------------------------------------------------
   public override void ManageEvent(BaseEvent eEvent) {
      base.ManageEvent(eEvent);
   }

   public override string GetName() {
      return Name;
   }
}
