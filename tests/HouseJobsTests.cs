/*
 * Drives the house and care jobs the way a player does. Each test starts a GameRun and brings a
 * player from scene 0 to the house, either as a new player through Hatched or as a returning
 * player past the tutorial through PastTheTutorial. It then taps room buttons, props, food or the
 * pet, and checks needs, money, the tutorial step and the server account. Input arrives in two
 * ways: by calling a state's or prop's handlers directly, or by setting Host.PointerPosition and
 * PointerHeld and letting frames run. DuelTutorialTests reuses Room, Tap, Hint and Hatched.
 */
using System;
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace GameTests
{
	// The house and care jobs, each from scene 0: the player taps a room button, a prop, the food or the pet.
	public class HouseJobsTests
	{
		/// <summary>
		/// Read through DAO on each use, so after a restart it is the pet of whatever data is
		/// loaded now.
		/// </summary>
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		/// <summary>
		/// Looked up by type on the current game mode on each call, so it follows the game mode
		/// that is running now.
		/// </summary>
		static HouseController House { get { return (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController)); } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		static BaseState State { get { return Player.getCurrentState(); } }
		static TutorialSteps Step { get { return TutorialManager.GetCurrentTutorial(); } }
		/// <summary>
		/// Used by ScreenPoint to turn world points into screen points. The room test shows its
		/// orthographic size as 9.5 in the shower and 11.5 in the rooms.
		/// </summary>
		static Camera Cam { get { return GameMode_Base.Get().CameraManager.ActiveCamera.myCamera; } }
		/// <summary>
		/// Returns null while the screen is closed, so one call both finds a screen and tells
		/// whether it is open.
		/// </summary>
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }

		internal static void Room(RoomType room)
		{
			// The button is named after the room, so RoomType.Kitchen presses "KitchenButton". The
			// frame lets the room change take effect before the next check.
			GameRun.Press(GM.Get().GetGUI(GUIType.TUBIINFO).screen, room + "Button");
			Host.Frame();
		}

		// InputManager's tap on a prop's collider.
		internal static void Tap<T>() where T : GamePropBase
		{
			// Takes the first prop of type T that is found and calls OnClicked as InputManager
			// would: the prop's own click collider, its position and a zero vector.
			T prop = UnityEngine.Object.FindObjectOfType<T>();
			prop.OnClicked(prop.GetClickCollider(), prop.transform.position, Vector3.zero);
			Host.Frame();
		}

		static Vector3 ScreenPoint(Vector3 world)
		{
			// Viewport coordinates run from 0 to 1, and scaling by the camera's pixel size gives
			// screen pixels with z set to 0. For example, viewport (0.5, 0.25) on a 1080 by 1920
			// camera becomes (540, 480).
			Vector3 v = Cam.WorldToViewportPoint(world);
			return new Vector3(v.x * Cam.pixelWidth, v.y * Cam.pixelHeight, 0f);
		}

		// A point of the pet's box, as fractions of its width and height, on the screen.
		static Vector3 OnPet(float fx, float fy)
		{
			// Fractions are measured from the bottom-left of the collider's world bounds. fx 0 is
			// the left edge and 1 the right, fy 0 the bottom and 1 the top, so (0.5, 0.5) is the
			// centre.
			Bounds b = Player.getCollider().bounds;
			return ScreenPoint(new Vector3(b.min.x + fx * b.size.x, b.min.y + fy * b.size.y, 0f));
		}

		// A stroke over the pet: held for `frames` frames, moving half a unit a frame.
		static void Stroke(Action<Collider2D, float> start, Action<Collider2D, float> swipe, Action<Collider2D, float> end, int frames)
		{
			Collider2D pet = Player.getCollider();
			// The pointer is held for the whole stroke so per-frame input sees it pressed. start
			// is called once; then each frame runs before a swipe of 0.5, so 20 frames move 10
			// units.
			Host.PointerHeld = true;
			start(pet, 0f);
			for (int i = 0; i < frames; i++) { Host.Frame(); swipe(pet, 0.5f); }
			// Released before end is called, so the state sees the release. The last frame lets
			// end's effects settle.
			Host.PointerHeld = false;
			end(pet, 0f);
			Host.Frame();
		}

		/// <summary>
		/// A pointer-up with a bare event is a tap on the first kitchen item found. Half a second
		/// of play lets the eating finish before hunger is read.
		/// </summary>
		internal static void TapFood() { UnityEngine.Object.FindObjectOfType<UIKitchenItem>().OnPointerUp(new PointerEventData(null)); Host.RunSeconds(0.5f); }

		/// <summary>
		/// The tutorial hand is found by the name prefix of its Animator's object. It is null when
		/// no hand is shown.
		/// </summary>
		static GameObject Hand { get { return UnityEngine.Object.FindObjectsOfType<Animator>().Select(a => a.gameObject).FirstOrDefault(g => g.name.StartsWith("HandTutorial")); } }

		// The tutorial's hint: the bubble's message and place, the hand's gesture and place.
		internal static void Hint(string message, float x, float y, string gesture)
		{
			UITutorialBocadillo bubble = (UITutorialBocadillo)Screen(GUIType.TUTORIALMESSAGE);
			// The bubble's message key, its anchored position and the hand's layer-0 animator
			// state must all match exactly.
			Assert.Equal(message, bubble.GetNextMessageKey());
			Assert.Equal(new Vector2(x, y), bubble.bocadillo.anchoredPosition);
			Assert.True(Hand.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(gesture));
		}

		// A new player whose egg has hatched, in the playroom.
		internal static void Hatched(GameRun run)
		{
			run.NewPlayer("Ana");
			// Each tap is a swipe start and end with no movement, one frame apart. The loop stops
			// once the state is no longer StateEgg, or after 20 taps.
			for (int taps = 0; State is StateEgg egg && taps < 20; taps++)
			{
				egg.OnSwipeStart(Player.getCollider(), 0f);
				egg.OnSwipeEnd(Player.getCollider(), 0f);
				Host.Frame();
			}
			// The hatched pet must be idle in the playroom within 10 seconds.
			Assert.True(run.Until(() => House.currentRoom == RoomType.Playroom && State is StateIdle, 10f));
		}

		// A player past the tutorial comes back to the house.
		static void PastTheTutorial(Action<GameRun> job)
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				// The first session is quit before the loaded data is edited and saved. The next
				// start then reads a stage 2 pet with the tutorial complete.
				Host.Quit();
				Pet.stage = 2;
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				DAO.saveGame();
				// A second GameRun on the same folder and server is the same player starting the
				// game again.
				using (GameRun run = new GameRun(first.Data, first.Server))
				{
					run.Start();
					// Waits up to the default 60 seconds for the house to load with the pet idle
					// in the playroom.
					Assert.True(run.Until(() => GameRun.InHouse && State is StateIdle && House.currentRoom == RoomType.Playroom));
					job(run);
				}
			}
		}

		[Fact]
		public void ANewPlayerIsTaughtEachNeedByCaringForItThroughToTheEnd()
		{
			using (GameRun run = new GameRun())
			{
				Hatched(run);
				// Hatching leaves the tutorial at the hunger step.
				Assert.Equal(TutorialSteps.Hungry, Step);
				Hint("_ui_tutorial_kitchen_go", 0, 0, "Click");
				Room(RoomType.Kitchen);
				Hint("_ui_tutorial_kitchen_eat", 0, 400, "Drag");
				TapFood();
				Assert.Equal(100f, Pet.hunger, 1);
				// The XP step passes on its own within 4 seconds. Within 3 more, the step moves to
				// Bladder with the bladder at 0, and the step is written to the account.
				Assert.True(run.Until(() => Step == TutorialSteps.ShowXP, 4f));
				Assert.True(run.Until(() => Step == TutorialSteps.Bladder, 3f));
				Assert.Equal(0f, Pet.bladder);
				Assert.Equal(TutorialSteps.Bladder, (TutorialSteps)DAO.accounts.userAccount.tutorial_step);

				Room(RoomType.Bathroom);
				Hint("_ui_tutorial_bath_water", 0, 0, "Click");
				Tap<GamePropToilet>();
				Assert.IsType<StateUseWC>(State);
				// Using the toilet moves the tutorial to the bladder XP step within 8 seconds,
				// with the bladder refilled to 100.
				Assert.True(run.Until(() => Step == TutorialSteps.ShowXPBladder, 8f));
				Assert.Equal(100f, Pet.bladder, 1);
				Assert.True(run.Until(() => Step == TutorialSteps.Hygiene && State is StateIdle, 3f));
				Hint("_ui_tutorial_bath_shower", -400, 0, "Click");

				Tap<GamePropShower>();
				// Tapping the shower during the tutorial moves it to the soap step, and the hand
				// switches to the DragSoap gesture.
				Assert.Equal(TutorialSteps.ShowSoap, Step);
				Assert.True(Hand.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("DragSoap"));
				Wash();
				Assert.Equal(TutorialSteps.Happiness, Step);
				GameRun.Press(UnityEngine.Object.FindObjectOfType<UIShower>(), "CloseButton");
				Host.Frame();
				Room(RoomType.Playroom);
				DuelTutorialTests.PlayTheTutorialDuel(run);

				Assert.Equal(20f, Pet.happiness, 0); // 0 at the duel step, plus the duel's win
				Hint("_ui_tutorial_playroom_pet", 0, 0, "DragDown");
				StateIdle idle = (StateIdle)State;
				// 200 frames of 0.5 units is 100 units of stroking, which ends the petting step
				// and moves the tutorial to Sleep.
				Stroke(idle.OnSwipeStart, idle.OnSwipe, idle.OnSwipeEnd, 200);
				Assert.Equal(TutorialSteps.Sleep, Step);
				Assert.Equal(0f, Pet.fatigue);

				Room(RoomType.Bedroom);
				Hint("_ui_tutorial_bedroom_pig", 10, 200, "Click");
				Tap<GamePropPiggyBank>();
				Assert.NotNull(Screen(GUIType.PROACTIVITY));
				GameRun.Press(Screen(GUIType.PROACTIVITY), "CloseButton");
				Host.Frame();
				// Closing the piggy bank's screen is what advances the step to Cerdito.
				Assert.Equal(TutorialSteps.Cerdito, Step);
				Hint("_ui_tutorial_bedroom_sleep", 10, 200, "Click");
				Tap<GamePropBed>();
				Assert.Equal(TutorialSteps.Despertarse, Step);
				Assert.IsType<StateSleep>(State);
				Assert.Equal(1, Pet.sleeping);
				// After five seconds asleep, the hand points at the alarm with a Click gesture.
				Host.RunSeconds(5f);
				Assert.True(Hand.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Click"));
				Tap<GamePropAlarm>();
				Assert.Equal(TutorialSteps.Complete, Step);
				Assert.Equal(0, Pet.sleeping);
				Assert.Equal(2, Pet.level);
				// The session is quit and a new GameRun on the same data starts the game, to check
				// the Complete step was saved.
				Host.Quit();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse));
					Assert.Equal(TutorialSteps.Complete, Step); // the steps are saved
				}
			}
		}

		// The sponge over each cell of the pet, then the shower over each column until no bubble is left.
		internal static void Wash()
		{
			// The cast requires the pet to be in StateUseBath, so the shower must have been tapped
			// first.
			StateUseBath bath = (StateUseBath)State;
			Collider2D pet = Player.getCollider();
			// A press on the sponge's centre picks it up before moving over the pet.
			Host.PointerPosition = ScreenPoint(UnityEngine.Object.FindObjectOfType<GamePropSponge>().GetClickCollider().bounds.center);
			Host.PointerHeld = true; // pressed on the sponge
			Host.Frame();
			for (int i = 0; i < StateUseBath.grid_size_x; i++)
				for (int j = 0; j < StateUseBath.grid_size_y; j++)
				{
					// Visits the centre of every grid cell over the pet's box, calling OnSwipe
					// with 0.6 and running a frame per cell. If grid_size_x were 4, the first
					// column's fraction would be (0 + 0.5) / 4 = 0.125.
					Host.PointerPosition = OnPet((i + 0.5f) / StateUseBath.grid_size_x, (j + 0.5f) / StateUseBath.grid_size_y);
					bath.OnSwipe(pet, 0.6f);
					Host.Frame();
				}
			Host.PointerHeld = false;
			Host.Frame();
			// The sponge is released first. Then a press on the shower's centre picks the shower
			// up.
			Host.PointerPosition = ScreenPoint(UnityEngine.Object.FindObjectOfType<GamePropShower2>().GetClickCollider().bounds.center);
			Host.PointerHeld = true; // pressed on the shower
			Host.Frame();
			for (int k = 0; k < 12; k++)
				for (int i = 0; i < StateUseBath.grid_size_x; i++)
				{
					// Twelve passes along the middle row, 0.2 seconds on each column, which is 2.4
					// × grid_size_x seconds in all.
					Host.PointerPosition = OnPet((i + 0.5f) / StateUseBath.grid_size_x, 0.5f);
					Host.RunSeconds(0.2f);
				}
			Host.PointerHeld = false;
			Host.Frame();
		}

		/// <summary>
		/// The inventory's stock of food item 1.
		/// </summary>
		static int Food { get { return GameMode_Base.Get().DataManager.inventory.TotalStock(1, Itemtype.FOOD); } }

		[Fact]
		public void RoomButtonsMoveThePetWithTheRoomsStateAndCamera()
		{
			PastTheTutorial(run =>
			{
				Room(RoomType.Kitchen);
				Assert.IsType<StateInTheKitchen>(State);
				Assert.NotNull(Screen(GUIType.KITCHEN));
				Assert.True(House.rooms[(int)RoomType.Kitchen].activeSelf);
				Assert.False(House.rooms[(int)RoomType.Playroom].activeSelf);
				Room(RoomType.Bathroom);
				Assert.IsType<StateIdle>(State);
				Assert.Null(Screen(GUIType.KITCHEN));
				Tap<GamePropShower>();
				Assert.Equal(RoomType.Shower, House.currentRoom);
				Assert.IsType<StateUseBath>(State);
				// Entering the shower zooms the camera in; closing it restores 11.5.
				Assert.Equal(9.5f, Cam.orthographicSize);
				GameRun.Press(UnityEngine.Object.FindObjectOfType<UIShower>(), "CloseButton");
				Host.Frame();
				Assert.Equal(RoomType.Bathroom, House.currentRoom);
				Assert.IsType<StateIdle>(State);
				Assert.Equal(11.5f, Cam.orthographicSize);
				// With sleeping set, entering the bedroom puts the pet straight into StateSleep.
				Pet.sleeping = 1;
				Room(RoomType.Bedroom);
				Assert.IsType<StateSleep>(State);
			});
		}

		[Fact]
		public void NeedsDrainWithTimeShowOnTheBarsAndALowOneRaisesItsBubble()
		{
			PastTheTutorial(run =>
			{
				UITubiInfo info = (UITubiInfo)Screen(GUIType.TUBIINFO);
				Pet.hunger = 10f;
				Pet.happiness = 80f;
				Room(RoomType.Kitchen);
				Host.RunSeconds(30f);
				// Happiness drains 100 points per 36000 seconds, so 30 seconds from 80 leaves 80 −
				// 3000 / 36000 ≈ 79.92. The bar shows the same value to within 0.5.
				Assert.Equal(80f - 30f * 100f / 36000f, Pet.happiness, 2);
				Assert.Equal(Pet.happiness, info.happinessSlider.value, 0);
				// Hunger at 10 raises the need bubble. Changing room removes it, and it returns
				// within 2 seconds.
				Assert.NotNull(UIBocadilloIdea.Instance);
				Room(RoomType.Playroom);
				Assert.Null(UIBocadilloIdea.Instance);
				Host.RunSeconds(2f);
				Assert.NotNull(UIBocadilloIdea.Instance);
				// At hunger 90 the bubble is gone after 16 seconds.
				Pet.hunger = 90f;
				Room(RoomType.Bathroom);
				Host.RunSeconds(16f);
				Assert.Null(UIBocadilloIdea.Instance);
			});
		}

		[Fact]
		public void FoodTappedOrDraggedToTheMouthIsEatenAndAFullPetRefusesIt()
		{
			PastTheTutorial(run =>
			{
				GameServer.Account account = run.Server.Accounts[DAO.accounts.userAccount.id];
				GameMode_Base.Get().DataManager.inventory.addItem(1, Itemtype.FOOD, 2);
				// The server is given 3 of item (0, 1). Once the actions are sent, the server
				// count drops to 2 or the entry is removed.
				account.Items[(0, 1)] = 3;
				Pet.hunger = 20f;
				Pet.happiness = 50f;
				float xp = Pet.xp;
				int money = DAO.accounts.userAccount.money;
				Room(RoomType.Kitchen);
				TapFood();
				Assert.Equal(2, Food);
				Assert.Equal(80f, Pet.hunger, 0); // food 1 is baby food: twice its 30 at stage 2
				Assert.Equal(55f, Pet.happiness, 0);
				Assert.True(Pet.xp > xp);
				Host.RunSeconds(2f);
				float percent = DAO.characters.getCurrentExpereciencePercent() * 100f;
				// The XP bar may lag the XP percent by up to one point.
				Assert.InRange(Screen(GUIType.TUBIINFO).transform.Find("LevelSlider").GetComponent<UnityEngine.UI.Slider>().value, percent - 1f, percent); // the XP bar
				Assert.Equal(money + 10, DAO.accounts.userAccount.money); // the hunger and happiness care rewards
				GameMode_Base.Get().ActionManager.SendActionsNow();
				Assert.True(run.Until(() => !account.Items.ContainsKey((0, 1)) || account.Items[(0, 1)] == 2, 2f));
				Assert.Equal(money + 10, account.Money);

				UIKitchenItem food = UnityEngine.Object.FindObjectOfType<UIKitchenItem>();
				// The pointer sits on the head renderer's screen position, so dropping the dragged
				// food there feeds the pet.
				Host.PointerPosition = ScreenPoint(Player.charCustom.getCustomPart(CharPartType.Head).renderer.transform.position);
				food.OnBeginDrag(new PointerEventData(null) { position = Vector2.zero });
				food.OnDrag(new PointerEventData(null) { position = new Vector2(0f, 100f) });
				food.OnEndDrag(new PointerEventData(null) { position = new Vector2(0f, 100f) });
				Assert.Equal(1, Food);
				Assert.Equal(100f, Pet.hunger, 0);

				TapFood();
				// At hunger 100 the tap is refused and the stock stays at 1.
				Assert.Equal(1, Food);
			});
		}

		static int Money { get { return DAO.accounts.userAccount.money; } }
		static int Actions { get { return DAO.account_config.getConfigEntry(accountConfigEntries.TotalTubiActions, 0); } }

		[Fact]
		public void StrokesMakeThePetHappierInTheRoomsAndTheKitchenAndQuickTapsHitIt()
		{
			PastTheTutorial(run =>
			{
				Pet.happiness = 50f;
				StateIdle idle = (StateIdle)State;
				// Petting starts after 0.15 s; from there each whole unit stroked adds gb_needs_adds_happiness_pet / 100.
				Stroke(idle.OnSwipeStart, idle.OnSwipe, idle.OnSwipeEnd, 20);
				// 50 rises to 58; the kitchen stroke below adds the same 8 again.
				Assert.Equal(58f, Pet.happiness, 0);
				Room(RoomType.Kitchen);
				StateInTheKitchen kitchen = (StateInTheKitchen)State;
				Stroke(kitchen.OnSwipeStart, kitchen.OnSwipe, kitchen.OnSwipeEnd, 20);
				Assert.Equal(66f, Pet.happiness, 0);

				// Quick taps are hits, counted: the eighth in a row is bullying, which counts as a care action.
				int actions = Actions;
				Collider2D pet = Player.getCollider();
				// Each tap starts and ends within one frame with no movement. Seven leave the
				// action count unchanged.
				for (int i = 0; i < 7; i++) { kitchen.OnSwipeStart(pet, 0f); kitchen.OnSwipeEnd(pet, 0f); Host.Frame(); }
				Assert.Equal(actions, Actions);
				kitchen.OnSwipeStart(pet, 0f);
				kitchen.OnSwipeEnd(pet, 0f);
				// The eighth tap adds one action, and no tap changes happiness.
				Assert.Equal(actions + 1, Actions);
				Assert.Equal(66f, Pet.happiness, 0);
			});
		}

		[Fact]
		public void TheShowerSoapsAndRinsesThePetCleanForARinseReward()
		{
			PastTheTutorial(run =>
			{
				Pet.hygiene = 10f;
				int money = Money;
				Room(RoomType.Bathroom);
				Tap<GamePropShower>();
				Wash();
				Assert.Equal(100f, Pet.hygiene, 0);
				Assert.True(Player.charCustom.IsClean());
				// Exactly gb_hygiene_reward is paid once the pet is clean.
				Assert.Equal(money + DAO.game_balance.gb_hygiene_reward.value, Money);
				GameRun.Press(UnityEngine.Object.FindObjectOfType<UIShower>(), "CloseButton");
				Host.Frame();
				Assert.Equal(RoomType.Bathroom, House.currentRoom);
				Assert.IsType<StateIdle>(State);
			});
		}

		[Fact]
		public void HoldingTheShowerOverACleanPetGivesNoFurtherRinseReward()
		{
			PastTheTutorial(run =>
			{
				Room(RoomType.Bathroom);
				Tap<GamePropShower>();
				Wash();
				int money = Money;
				Pet.last_hygiene_reward = 0; // as if gb_needs_min_reward had passed
				// A press on the shower, then one second held over the pet's centre.
				Host.PointerPosition = ScreenPoint(UnityEngine.Object.FindObjectOfType<GamePropShower2>().GetClickCollider().bounds.center);
				Host.PointerHeld = true;
				Host.Frame();
				Host.PointerPosition = OnPet(0.5f, 0.5f);
				Host.RunSeconds(1f);
				Host.PointerHeld = false;
				Host.Frame();
				Assert.Equal(money, Money); // no bubbles left to rinse
			});
		}

		[Fact]
		public void TheToiletEmptiesALowBladderAndIsRefusedOtherwise()
		{
			PastTheTutorial(run =>
			{
				Room(RoomType.Bathroom);
				Pet.bladder = 95f;
				Tap<GamePropToilet>();
				// At bladder 95 the toilet is refused and the pet stays idle.
				Assert.IsType<StateIdle>(State);
				Pet.bladder = 10f;
				int money = Money;
				Tap<GamePropToilet>();
				Assert.IsType<StateUseWC>(State);
				Assert.True(run.Until(() => State is StateIdle, 8f));
				Assert.Equal(100f, Pet.bladder, 0);
				// The pet returns to idle within 8 seconds with the bladder full, and
				// gb_bladder_reward is paid.
				Assert.Equal(money + DAO.game_balance.gb_bladder_reward.value, Money);
			});
		}

		[Fact]
		public void TheBedPutsATiredPetToSleepAndTheAlarmWakesIt()
		{
			PastTheTutorial(run =>
			{
				Room(RoomType.Bedroom);
				Pet.fatigue = 95f;
				Tap<GamePropBed>();
				// The bed is refused at fatigue 95, and again at fatigue 20 with the bladder at
				// 10. Only a full bladder lets the pet sleep.
				Assert.Equal(0, Pet.sleeping);
				Pet.fatigue = 20f;
				Pet.bladder = 10f;
				Tap<GamePropBed>();
				Assert.Equal(0, Pet.sleeping);
				Pet.bladder = 100f;
				Tap<GamePropBed>();
				Assert.Equal(1, Pet.sleeping);
				Assert.IsType<StateSleep>(State);
				Host.RunSeconds(4f);
				// Fatigue recovers 100 / gb_needs_adds_fatigue_sleep per second asleep, so 4
				// seconds from 20 gives 20 + 400 / value.
				Assert.Equal(20f + 4f * 100f / DAO.game_balance.gb_needs_adds_fatigue_sleep.value, Pet.fatigue, 0);
				Tap<GamePropAlarm>();
				Assert.Equal(0, Pet.sleeping);
				Assert.True(run.Until(() => State is StateIdle, 2f));
			});
		}

		[Fact]
		public void ThePiggyBankFillsWithTimeAndPaysOutAboveItsThreshold()
		{
			PastTheTutorial(run =>
			{
				GameServer.Account account = run.Server.Accounts[DAO.accounts.userAccount.id];
				Room(RoomType.Bedroom);
				Pet.piggybank_coins = 0f;
				// 36 seconds is a hundredth of an hour.
				Host.RunSeconds(36f);
				Assert.InRange(Pet.piggybank_coins, 0.1f, 1f); // at most 100 coins an hour, less for a sad pet
				Pet.piggybank_coins = 10f;
				int money = Money;
				// At 10 coins the tap opens the PROACTIVITY screen and pays nothing.
				Tap<GamePropPiggyBank>();
				Assert.NotNull(Screen(GUIType.PROACTIVITY));
				Assert.Equal(money, Money);
				GameRun.Press(Screen(GUIType.PROACTIVITY), "CloseButton");
				Pet.piggybank_coins = 40f;
				Tap<GamePropPiggyBank>();
				// At 40 coins the whole amount is paid and the bank is emptied. After sending, the
				// server account reaches the same total.
				Assert.Equal(money + 40, Money);
				Assert.Equal(0f, Pet.piggybank_coins, 2);
				GameMode_Base.Get().ActionManager.SendActionsNow();
				Assert.True(run.Until(() => account.Money == money + 40, 2f));
			});
		}
	}
}
