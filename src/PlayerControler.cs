/*
 * Player-side MonoBehaviour that builds the character's state machine and cosmetic body, and turns
 * game events into state changes. Init must run first: it registers every state, instantiates the
 * cosmetic model when a character exists, and enters idle. Until then Update and ManageEvent do
 * nothing. ManageEvent maps each event type to a ChangeState call and keeps stateStack, a history
 * of screen names, so a close event can return to the previous screen. The event is then forwarded
 * to the current state. Room-change events from GameMode_EventManager reposition the player and
 * choose the event for that room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerControler : MonoBehaviour {

	/// <summary>
	/// Null until Init. Update and ManageEvent check it before use.
	/// </summary>
	private HStateMachine m_stateMachine;
	private GamePropBase interactingGP;
	/// <summary>
	/// Names of states in visit order. Root states (idle, kitchen, sleep, visit) clear it, overlay
	/// screens push onto it, and ClickedClosePlayerEvent pops it.
	/// </summary>
	public Stack stateStack;
	public AnimationManager anim_manager;
    public CharacterCustomizer charCustom;
	public Transform cosmeticsParent;
	public ParticleSystem sleep_zzz;
    public GameObject sleep_eyes;
    public bool testlogs;
    /// <summary>
    /// Burst instance shared by ShowCoinsPlayer and ShowHardCoinsPlayer. Whichever runs first
    /// creates it from its own prefab, and later calls of either reuse that instance.
    /// </summary>
    private GameObject instantiatedCoins;
    public GameObject coinBurstPrefab;
    public GameObject hardCoinBurstPrefab;
    /// <summary>
    /// Single pending event for ManageEventLoading. A newer call overwrites it.
    /// </summary>
    private BaseEvent eDelayedEvent;

    // Use this for initialization
    void Start () {
	}

	private void OnEnable() 
	{
		// Subscribed only while enabled, so room changes that happen while disabled are not
		// handled.
		GameMode_EventManager.AddListener<ChangeHouseRoomEvent>(OnRoomChanged);
	}
		
	private void OnDisable()
	{
		GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(OnRoomChanged);
	}

    public void ShowCoinsPlayer()
    {
        if (instantiatedCoins == null)
        {
            instantiatedCoins = Instantiate(coinBurstPrefab, Vector3.zero, Quaternion.Euler(-90, 0, 0));
            // worldPositionStays false keeps the local zero position and the -90 degree X rotation
            // relative to the player.
            instantiatedCoins.transform.SetParent(transform, false);
        }
        // Stop before Play restarts the burst from the beginning if it is still playing.
        instantiatedCoins.GetComponent<ParticleSystem>().Stop();
        instantiatedCoins.GetComponent<ParticleSystem>().Play ();
        SoundManager.playSound("Collect_SCoin");
    }
    public void ShowHardCoinsPlayer()
    {
        if (instantiatedCoins == null)
        {
            instantiatedCoins = Instantiate(hardCoinBurstPrefab, Vector3.zero, Quaternion.Euler(-90, 0, 0));
            instantiatedCoins.transform.SetParent(transform, false);
        }
        instantiatedCoins.GetComponent<ParticleSystem>().Stop();
        instantiatedCoins.GetComponent<ParticleSystem>().Play();
        SoundManager.playSound("Collect_HCoin");
    }

    /// <summary>
    ///  Called when the game changes Room for example player click map icon
    /// </summary>
    /// <param name="ev">Ev.</param>
    public void OnRoomChanged(ChangeHouseRoomEvent ev)
    {
        // The spawn point depends on the character stage. With no spawn point the player stays
        // where it is, but the state logic below still runs.
        Transform spawnPoint = GameMode_Base.Get().SpawnerManager.CalculatePlayerSpawnPoint(GameMode_Base.Get().Player.charCustom.stage);
        if (spawnPoint!=null)
        {
            // Parented with its local transform reset, so the player sits exactly on the spawn
            // point at unit scale.
            transform.SetParent(spawnPoint,false);
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;   
            transform.localScale = Vector3.one;
            charCustom.SetAnimationLayers();
        }
		Debug.Log("SLEEP: "+DB.DAO.characters.currentChar.sleeping + " currentChar "+DB.DAO.characters.currentChar.name);
		// Needs Init to have run. GetNextState also counts a sleep request that was recorded but
		// not taken, so that request is not overridden by the room's own event.
		if (DB.DAO.characters.currentChar.sleeping == 0 && m_stateMachine.GetNextState() != StateSleep.Name)
		{
			if (ev.roomType == TubiEnums.RoomType.Kitchen)
            {
				ManageEvent(new IntheKitchenPlayerEvent());
			}
			else if (ev.roomType == TubiEnums.RoomType.Shower)
            {
                ManageEvent(new StartShowerPlayerEvent());
            }
			else if (ev.roomType == TubiEnums.RoomType.Wardrobe)
            {
			}
            else if(ev.roomType == TubiEnums.RoomType.LevelUp)
            {
                // Only a stage 1 character gets the egg event here; other stages send nothing for
                // this room.
                if (DB.DAO.characters.currentChar.stage == 1)
                    ManageEvent(new GoToEggStageEvent());
            }
			else
			{
				ManageEvent(new goToIdlePlayerEvent());
			}

			// Runs in addition to the room event above. During the Bladder tutorial step it queues
			// the bath hint.
			if (ev.roomType == TubiEnums.RoomType.Bathroom)
			{
				TubiEnums.TutorialSteps tut = TutorialManager.GetCurrentTutorial();
				if (tut == TubiEnums.TutorialSteps.Bladder)
				{
					UITutorialBocadillo.setNextMessage("_ui_tutorial_bath_water");
				}
			}
		}
        else if(ev.roomType == TubiEnums.RoomType.LevelUp)
        {
            ManageEvent(new LevelUpPlayerEvent());
        }
		else
		{	// sleeping state
			ManageEvent(new StartSleepingPlayerEvent());
		}
	}

	public Collider2D getCollider()
	{
		// Returns null until InstantiateCosmetics has set charCustom.
		if (charCustom!=null)
		{
			return charCustom.getCollider();
		}
		return null;
	}

	public void Init()
	{
		//-------------- ORDER HERE IS IMPORTANT!!!! DO NOT CHANGE!!!! ----------------
		//--------------- if you have to, know what you're doing ---------------

		Debug.Log("creando state machine");
		// State names are static fields set by each state's constructor, so every state is built
		// and registered here before any Name is read. SetInitialState at the end relies on idle
		// being registered.
		m_stateMachine = new HStateMachine();

		//-------Particular states
		// Idle state
		StateIdle idleState = new StateIdle();
		// Each state gets the shared AnimationManager before being added. AddState ignores a
		// second state with the same name.
		idleState.Init(anim_manager);
		m_stateMachine.AddState(idleState);

        // Pet state
		StatePet petState = new StatePet();
		petState.Init(anim_manager);
		m_stateMachine.AddState(petState);

        // In the kitchen state
		StateInTheKitchen inTheKitchenState = new StateInTheKitchen();
        inTheKitchenState.Init(anim_manager);
        m_stateMachine.AddState(inTheKitchenState);

        // Sleep state
        StateSleep sleepState = new StateSleep();
        sleepState.Init(anim_manager);
        m_stateMachine.AddState(sleepState);

        // Bath state
        StateUseBath bathState = new StateUseBath();
        bathState.Init(anim_manager);
        m_stateMachine.AddState(bathState);

        // WC State
        StateUseWC wcState = new StateUseWC();
		wcState.Init(anim_manager);
		m_stateMachine.AddState(wcState);

		// Inventory state
		StateInventory invState = new StateInventory();
		invState.Init(anim_manager);
		m_stateMachine.AddState(invState);

		// Wardrope state
		StateWardrope wardropeState = new StateWardrope();
		wardropeState.Init(anim_manager);
		m_stateMachine.AddState(wardropeState);

		// MOD room state
		StateModRoom modroomState = new StateModRoom();
		modroomState.Init(anim_manager);
		m_stateMachine.AddState(modroomState);

		// CARD MANAGER state
		StateCardManager cardMgrState = new StateCardManager();
		cardMgrState.Init(anim_manager);
		m_stateMachine.AddState(cardMgrState);

		// MAP state
		StateMap mapState = new StateMap();
		mapState.Init(anim_manager);
		m_stateMachine.AddState(mapState);

		// Level up state
		StateLevelUp levelUpState = new StateLevelUp();
		levelUpState.Init(anim_manager);
		m_stateMachine.AddState(levelUpState);

		// Create tubi state
		StateCreateTubi crtTubiState = new StateCreateTubi();
		crtTubiState.Init(anim_manager);
		m_stateMachine.AddState(crtTubiState);

		// Tubi manager state
		StateTubiManager tubiManagerState = new StateTubiManager();
		tubiManagerState.Init(anim_manager);
		m_stateMachine.AddState(tubiManagerState);

		// Social Rank
		StateSocialRank socialState = new StateSocialRank();
		socialState.Init(anim_manager);
		m_stateMachine.AddState(socialState);

		// Duel State
		StateCardsDuel duelState = new StateCardsDuel();
		duelState.Init(anim_manager);
		m_stateMachine.AddState(duelState);

		// Deck selector State
		StateSelectorDeck deckState = new StateSelectorDeck();
		deckState.Init(anim_manager);
		m_stateMachine.AddState(deckState);

		// SetUp screen
		StateSetupScreen setupState = new StateSetupScreen();
		setupState.Init(anim_manager);
		m_stateMachine.AddState(setupState);

		StateProactivity proactivityState = new StateProactivity();
		proactivityState.Init(anim_manager);
		m_stateMachine.AddState(proactivityState);

        // Store
        StateStore storeState = new StateStore();
		storeState.Init(anim_manager);
		m_stateMachine.AddState(storeState);

		// Elo rank
		StateEloRank eloRankState = new StateEloRank();
		eloRankState.Init(anim_manager);
		m_stateMachine.AddState(eloRankState);

		// Egg animation screen
		StateEgg eggState = new StateEgg();
		eggState.Init(anim_manager);
		m_stateMachine.AddState(eggState);

		// Profile state
		StateProfile profileState = new StateProfile();
		profileState.Init(anim_manager);
		m_stateMachine.AddState(profileState);

		// Visit Tubi
		StateVisitTubi visitTubiState = new StateVisitTubi();
		visitTubiState.Init(anim_manager);
		m_stateMachine.AddState(visitTubiState);

		stateStack = new Stack();

        // With no current character no cosmetic model is built, so charCustom and getCollider stay
        // empty.
        if (DB.DAO.characters.currentChar != null)
        {
            InstantiateCosmetics();
        }
        else
        {
            UnityEngine.Debug.LogWarning("DAO.characters.currentChar es null -> Creando primer Tubi?");
        }

        Debug.Log("start estado idle");
		// Idle is the bottom of the history, so a close event always has a state to return to.
		stateStack.Push(StateIdle.Name);
		// Enters idle directly, without the priority or lock checks of ChangeState.
		m_stateMachine.SetInitialState(StateIdle.Name);
		Debug.Log("fin del init del player");
    }


    public void InstantiateCosmetics()
    {
        Debug.Log("*************** stage = " + DB.DAO.characters.currentChar.stage.ToString());
        Debug.Log("*************** complexion = " + DB.DAO.characters.currentChar.complexion.ToString());

		// Example: stage 3 calls setStage, while stage 1 is left as it is.
		if (DB.DAO.characters.currentChar.stage != 1)
		{
			DB.DAO.characters.setStage();
		}
		DB.Cyoutuber_list avatar = DB.DAO.youtuber_list.getByid(DB.DAO.characters.currentChar.youtubers_list_id);
		// complexion is overwritten from the avatar's base_body and read again below when choosing
		// an adult body.
		DB.DAO.characters.currentChar.complexion = avatar.base_body;

        //Instantiating clothes at the bedroom

        if (cosmeticsParent.childCount>0)
        {
            // Only the first child is removed, and Unity's Destroy takes effect at the end of the
            // frame, so the old body still exists for the rest of this call.
            Destroy(cosmeticsParent.GetChild(0).gameObject);
        }

		GameObject cosmeticInstance;
		// Body prefab by stage: 1 is the egg, 2 the baby, 3 the adult male at 0.9 scale. Higher
		// stages are chosen by sex and complexion.
		if (DB.DAO.characters.currentChar.stage == 1)
        {
			cosmeticInstance = TSResources.PawnBodies.CosmeticsEgg.Instantiate();
        }
		else if (DB.DAO.characters.currentChar.stage == 2)
        {
			cosmeticInstance = TSResources.PawnBodies.CosmeticsBaby.Instantiate();
        }
		else if (DB.DAO.characters.currentChar.stage == 3)
		{
			cosmeticInstance = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
            cosmeticInstance.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
		}
        else//adult/Senesctute
        {
			// Example: stage 4, sex 0, base_body 2 gives the female body at 0.97 scale. Sex 1
			// always gives the male body.
			if (avatar.sex == 1)
				cosmeticInstance = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
            else if (DB.DAO.characters.currentChar.complexion == 2)
                cosmeticInstance = TSResources.PawnBodies.CosmeticsAdultFemale.Instantiate();
            else
                cosmeticInstance = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();

			if (DB.DAO.characters.currentChar.stage == 4)
            {
				cosmeticInstance.transform.localScale = new Vector3(0.97f, 0.97f, 0.97f);
			}
		}
		// The local transform is set before parenting. SetParent with false keeps it, so the body
		// sits at the parent's origin.
		cosmeticInstance.transform.localPosition = Vector3.zero;
		cosmeticInstance.transform.SetParent(cosmeticsParent, false);
		charCustom = cosmeticInstance.GetComponent<CharacterCustomizer>();
		// The animation manager and sleep effects are wired to the new body before charCustom.Init
		// runs.
		anim_manager.m_animator = charCustom.animator;
		charCustom.sleep_zzz = sleep_zzz;
		charCustom.sleep_eye = sleep_eyes;
        charCustom.Init();
    }

	public string getCurrentStateName()
	{
		// Throws NullReferenceException if Init has not run, since m_stateMachine is then null.
		return m_stateMachine.getCurrentState().GetName();
	}

    // Metodo para hacer la invocación de ManageEvent con delay para mantener el Loading.
    public void ManageEventLoading(BaseEvent eEvent)
    {
        // Example: two calls 0.1 s apart schedule two invocations. The first processes only the
        // second event and clears the slot; the second invocation finds null and does nothing.
        eDelayedEvent = eEvent;
        Loading.Show();
        // Unity's Invoke finds the method by its string name, so the name here must match
        // ProcessDelayedEvent.
        Invoke("ProcessDelayedEvent", 0.4f);
    }

    private void ProcessDelayedEvent()
    {
        if (eDelayedEvent != null)
        {
            ManageEvent(eDelayedEvent);
            eDelayedEvent = null;
        }
    }

    public void ManageEvent(BaseEvent eEvent)
	{
		if (m_stateMachine == null)
		{
			Debug.Log("saliendo por null");
			return;
		}
        // Captured once before any change, so every check below compares against the state at
        // entry, not one set by an earlier branch in this call.
        BaseState currentstate = getCurrentState();
        // Event types are matched by exact type equality, so subclasses of an event type do not
        // match, and the branches are independent ifs. Petting is not forced, so the lock and
        // priority can refuse it.
        if (eEvent.GetType() == typeof(StartPettingPlayerEvent))
		{
			m_stateMachine.ChangeState(StatePet.Name, TubiEnums.StateChangeReason.ACTION);
		}

		if (eEvent.GetType() == typeof(goToIdlePlayerEvent))
		{
			m_stateMachine.ChangeState(StateIdle.Name, TubiEnums.StateChangeReason.ACTION);
			// Idle is a root state: the history is reset to idle alone.
			stateStack.Clear();
			stateStack.Push(StateIdle.Name);
		}
		
        if (eEvent.GetType() == typeof(IntheKitchenPlayerEvent))
        {
			Debug.Log("KITCHENNN");
			if (currentstate.GetName() != StateInTheKitchen.Name)
			{
				m_stateMachine.ChangeState(StateInTheKitchen.Name, TubiEnums.StateChangeReason.ACTION);
				stateStack.Clear();
				stateStack.Push(StateInTheKitchen.Name);
			}
		}
		
        // Not checked against the current state. A repeated sleep event reaches ChangeState, which
        // drops it because sleep is not idle.
        if (eEvent.GetType() == typeof(StartSleepingPlayerEvent))
        {
			Debug.Log("PUSHHH SLEEEPPP");
			m_stateMachine.ChangeState(StateSleep.Name, TubiEnums.StateChangeReason.ACTION);
			stateStack.Clear();
			stateStack.Push(StateSleep.Name);
		}

		if (eEvent.GetType() == typeof(ShowModRoomEvent))
		{
            // The name is pushed whenever the current state differs, even if ChangeState refuses
            // the switch.
            if (currentstate.GetName() != StateModRoom.Name)
            {
                m_stateMachine.ChangeState(StateModRoom.Name, TubiEnums.StateChangeReason.ACTION);
                stateStack.Push(StateModRoom.Name);
            }
        }

        if (eEvent.GetType() == typeof(StartShowerPlayerEvent))
        {
            if (currentstate.GetName() != StateUseBath.Name)
            {
                // Forced, so the lock and priority of the current state are bypassed.
                m_stateMachine.ChangeState(StateUseBath.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateUseBath.Name);
            }
        }

        if (eEvent.GetType() == typeof(StartPeePlayerEvent))
        {
			// Neither this nor the level-up branch touches stateStack, so a later close works from
			// the history as it was before this change.
			m_stateMachine.ChangeState(StateUseWC.Name, TubiEnums.StateChangeReason.ACTION, true);
        }

        if (eEvent.GetType() == typeof(ShowStoreEvent))
        {
            if (currentstate.GetName() != StateStore.Name)
            {
                // The store selection is written to UIStore statics before the change, so the
                // store state can read it on entry.
                UIStore.desiredStore = ((ShowStoreEvent)eEvent).storeType;
                UIStore.desiredIAP = ((ShowStoreEvent)eEvent).inAppsType;
                UIStore.desiredMarket = ((ShowStoreEvent)eEvent).marketType;

                m_stateMachine.ChangeState(StateStore.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateStore.Name);
            }
        }

        if (eEvent.GetType() == typeof(ShowInventoryEvent))
        {
            if (currentstate.GetName() != StateInventory.Name)
            {
                m_stateMachine.ChangeState(StateInventory.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateInventory.Name);
            }
        }

		if (eEvent.GetType() == typeof(ShowWardropeEvent))
		{
			if (currentstate.GetName() != StateWardrope.Name)
			{
				m_stateMachine.ChangeState(StateWardrope.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateWardrope.Name);
			}
		}

		if (eEvent.GetType() == typeof(ShowTubiManagerEvent))
		{
            if (currentstate.GetName() != StateTubiManager.Name)
            {
                // Until the tutorial reports Complete, nothing changes and nothing is pushed.
                if (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Complete)
                {
                    m_stateMachine.ChangeState(StateTubiManager.Name, TubiEnums.StateChangeReason.ACTION, true);
                    stateStack.Push(StateTubiManager.Name);
                }
            }
		}

        if (eEvent.GetType() == typeof(ShowCardManagerEvent))
        {
            if (currentstate.GetName() != StateCardManager.Name)
            {
                m_stateMachine.ChangeState(StateCardManager.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateCardManager.Name);
            }
        }

        if (eEvent.GetType() == typeof(GoToEggStageEvent))
        {
            if (currentstate.GetName() != StateEgg.Name)
            {
                m_stateMachine.ChangeState(StateEgg.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateEgg.Name);
            }
        }

        if (eEvent.GetType() == typeof(ShowDuelScreenEvent))
        {
            if (currentstate.GetName() != StateCardsDuel.Name)
            {
                // The friend is set before the change, for the same reason as the store fields.
                UIPreDuel.setFriend(((ShowDuelScreenEvent)eEvent).friend_id, ((ShowDuelScreenEvent)eEvent).nickname);
                m_stateMachine.ChangeState(StateCardsDuel.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateCardsDuel.Name);
            }
        }

        if (eEvent.GetType() == typeof(ClickedClosePlayerEvent))
        {
			// Pops unless only the root remains. Example: [Idle, Store, Map] pops Map and forces a
			// change to Store. With [Idle] alone the change targets Idle, which ChangeState allows
			// to re-enter.
			if (stateStack.Count>1)
			{
				stateStack.Pop();    
			}
			// The non-generic Stack holds strings, so ToString returns the stored name itself.
			m_stateMachine.ChangeState(stateStack.Peek().ToString(), TubiEnums.StateChangeReason.ACTION, true);
        }

        if (eEvent.GetType() == typeof(ShowMapEvent))
        {
            if (currentstate.GetName() != StateMap.Name)
            {
                m_stateMachine.ChangeState(StateMap.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateMap.Name);
            }
        }

		if (eEvent.GetType() == typeof(ShowSocialRankEvent))
		{
			if (currentstate.GetName() != StateSocialRank.Name)
			{
				m_stateMachine.ChangeState(StateSocialRank.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateSocialRank.Name);
			}
		}

		if (eEvent.GetType() == typeof(ShowEloRankEvent))
		{
			if (currentstate.GetName() != StateEloRank.Name)
			{
				m_stateMachine.ChangeState(StateEloRank.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateEloRank.Name);
			}
		}

		if (eEvent.GetType() == typeof(ShowProfileEvent))
		{
			if (currentstate.GetName() != StateProfile.Name)
			{
				m_stateMachine.ChangeState(StateProfile.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateProfile.Name);
			}
		}

		if (eEvent.GetType() == typeof(ShowSelectorDeckEvent))
		{
			if (currentstate.GetName() != StateSelectorDeck.Name)
			{
				m_stateMachine.ChangeState(StateSelectorDeck.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateSelectorDeck.Name);
			}
		}

        if (eEvent.GetType() == typeof(ShowSetupEvent))
        {
            if (currentstate.GetName() != StateSetupScreen.Name)
            {
                m_stateMachine.ChangeState(StateSetupScreen.Name, TubiEnums.StateChangeReason.ACTION, true);
                stateStack.Push(StateSetupScreen.Name);
            }
        }

		if (eEvent.GetType() == typeof(ShowProactivityEvent))
        {
			if (currentstate.GetName() != StateProactivity.Name)
			{
				m_stateMachine.ChangeState(StateProactivity.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateProactivity.Name);
			}
		}

		if (eEvent.GetType() == typeof(LevelUpPlayerEvent))
        {
            m_stateMachine.ChangeState(StateLevelUp.Name, TubiEnums.StateChangeReason.ACTION, true);
        }

		if (eEvent.GetType() == typeof(CreateTubiEvent))
		{
			if (currentstate.GetName() != StateCreateTubi.Name)
			{
				m_stateMachine.ChangeState(StateCreateTubi.Name, TubiEnums.StateChangeReason.ACTION, true);
				stateStack.Push(StateCreateTubi.Name);
                UISelectTubi.num_house = ((CreateTubiEvent)eEvent).house;
            }
		}

        if (eEvent.GetType() == typeof(goToVisitTubi))
        {
            if (currentstate.GetName() != StateVisitTubi.Name)
            {
                m_stateMachine.ChangeState(StateVisitTubi.Name, TubiEnums.StateChangeReason.ACTION, true);
                // Visiting resets the history, like the other root states.
                stateStack.Clear();
                stateStack.Push(StateVisitTubi.Name);
            }
        }

        // Forwarded after any switch, so the new state receives the event unless the change was
        // refused or deferred by a curtain transition.
        m_stateMachine.ManageEvent(eEvent);
	}

	public void SetInteractingProp(GamePropBase _interactingGP)
	{
		interactingGP = _interactingGP;
	}

	public GamePropBase GetInteractingProp()
	{
		return interactingGP;
	}

	public GamePropBed GetInteractingPropAsBed()
	{
		// A direct cast: it throws InvalidCastException when the prop is not a GamePropBed, and a
		// null prop returns null.
		return (GamePropBed)interactingGP;
	}

	//*****************
	// Monobehaviour Methods
	//*****************
	public void Update()
	{
		if (m_stateMachine != null)
		{
			// Drives the current state each frame with Unity's frame time, once Init has created
			// the machine.
			m_stateMachine.OnUpdate(Time.deltaTime);
		}
	}
	public bool IsPlayerStateLocked()
	{
		// Throws NullReferenceException if called before Init.
		return m_stateMachine.getCurrentState().Locked;
	}

	public BaseState getCurrentState()
	{
		return m_stateMachine.getCurrentState();
	}

    public bool IsInState(string stateName)
    {
        BaseState state = m_stateMachine.getCurrentState();
        // Name comparison is exact and case-sensitive.
        if (state != null && state.GetName() == stateName)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
