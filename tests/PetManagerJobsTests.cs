/*
 * Drives the pet manager screen and the rate-the-app popup end to end through GameRun.
 * ReturningPlayer makes a new account in one run, edits the saved rows (pet stage and level,
 * tutorial progress) and saves them. It then starts a second GameRun over the same data and
 * server, and hands it to the test body once the house and its HOME screen are up. OpenManager and
 * BackToTheHouse press buttons and let frames pass, and the static accessors read live singletons
 * on each use, so they only work inside a job. Tests change DAO rows and StateIdle.showReviewPopup
 * directly, then check the client's DAO values, the UI and the server's account record.
 */
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// The pet manager's jobs (switch pets and see their details, adopt another pet, buy a house) and the
	// rate-the-app prompt, each from scene 0 for a player past the tutorial.
	public class PetManagerJobsTests
	{
		/// <summary>
		/// DAO.characters.currentChar is read on every access, so after a visit or an adoption Pet
		/// returns the newly current pet rather than the one seen when the job began.
		/// </summary>
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		/// <summary>
		/// Casts whatever screen is registered for MANAGETUBI; if another screen type were
		/// registered there, the cast would throw.
		/// </summary>
		static UITubiManager Manager { get { return (UITubiManager)GM.Get().GetGUI(GUIType.MANAGETUBI).screen; } }
		/// <summary>
		/// Houses are counted from zero here: Box(0) is the first house's box and Box(1) the
		/// second's.
		/// </summary>
		static Transform Box(int house) { return Manager.transform.Find("TubisPanel/Tubis").GetChild(house); }

		// A player whose pets (the first, plus `pets` - 1 more) have hatched, at `level`, who has
		// finished the tutorial and starts the game again; then the job, in the house with the menu shown.
		static void ReturningPlayer(System.Action<GameRun> job, int level = 1, int pets = 1, int hard = 20)
		{
			// The first run only creates the account and its first pet through the normal
			// new-player flow; its Data and Server go to the second run, so both runs share one
			// save and one server.
			using (GameRun first = new GameRun())
			{
				// Sets the hard currency the new account starts with: 200 is enough for the second
				// house at 166, while the default 20 is not.
				first.Server.StartHard = hard;
				first.NewPlayer("Ana");
				// Adds pets - 1 extra characters, so with the default pets = 1 the loop never
				// runs; with pets = 2 it makes one call with 3 and 2.
				for (int i = 1; i < pets; i++)
					DAO.characters.createNewCharacter(3, i + 1);
				// The first run's game is ended before its saved rows are edited directly below.
				Host.Quit();
				// Every character that fill returns, including those just added, is set to stage 2
				// and the given level, so every pet starts hatched.
				foreach (Ccharacters c in DAO.characters.fill())
				{
					c.stage = 2;
					c.level = level;
				}
				// Both the account's tutorial step and the ap_tutorial progress are moved past the
				// end. Without the progress value the duel tutorials would still count as
				// unfinished.
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				DAO.account_progress.getByid("ap_tutorial").value = DAO.tutorial.numtutorials() + 1; // the duel tutorials too
				// Persists the edits before the second run loads first.Data.
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					// Until returns false when its time runs out, so a house that never shows
					// fails here instead of inside the job.
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(again);
				}
			}
		}

		// The player taps the pet manager's button on the house menu.
		static void OpenManager(GameRun run)
		{
			GameRun.Press(GM.Get().GetGUI(GUIType.HOME).screen, "LevelButton");
			// A predicate that is always false makes Until simply run 0.1 seconds of frames,
			// giving the manager time to open before the caller checks it.
			run.Until(() => false, 0.1f);
		}

		[Fact]
		public void ThePetManagerListsThePetsShowsTheirDetailsAndEvolutionAndSwitchesToAnother()
		{
			// With pets: 2, fill()[1] is the extra pet, which lives in the second house.
			ReturningPlayer(run =>
			{
				Ccharacters second = DAO.characters.fill()[1];
				// The second pet's hunger is set on its DAO row so its info screen's HungerSlider
				// can be compared with it later.
				second.hunger = 30;
				OpenManager(run);
				Assert.IsType<StateTubiManager>(Player.getCurrentState());
				Assert.Equal(6, Manager.transform.Find("TubisPanel/Tubis").childCount); // a box per house: two pets, four empty
				Assert.NotNull(Box(1).GetComponent<UITubiManagerTubiBox>());
				Assert.NotNull(Box(2).GetComponent<UITubiManagerTubiBoxEmpty>());

				GameRun.Press(Manager, "EvolutionButton");
				UITubiManagerEvolutionBox[] evolutions = Manager.GetComponentsInChildren<UITubiManagerEvolutionBox>();
				Assert.Equal(2, evolutions.Length);
				// Evolution entry 1 belongs to the second pet; at stage 2 its Stage1 box shows
				// Current and its Stage2 box stays locked.
				Assert.True(evolutions[1].transform.Find("Stage1/Current").gameObject.activeSelf); // stage 2 (baby)
				Assert.True(evolutions[1].transform.Find("Stage2/Lock").gameObject.activeSelf);
				Assert.False(evolutions[1].transform.Find("Stage1/Lock").gameObject.activeSelf);

				// TubiButton switches back from the evolution tab to the pet boxes before a box's
				// button is pressed.
				GameRun.Press(Manager, "TubiButton");
				GameRun.Press(Box(1), "ViewButton");
				Assert.True(GM.Get().GetGUI(GUIType.MANAGEINFOTUBI).screen.gameObject.activeSelf);
				Assert.Equal(second.hunger, GM.Get().GetGUI(GUIType.MANAGEINFOTUBI).screen.transform.Find("HungerSlider").GetComponent<Slider>().value);

				GameRun.Press(GM.Get().GetGUI(GUIType.MANAGEINFOTUBI).screen, "VisitButton");
				// Visiting makes the second pet current and returns to StateIdle within 5 seconds;
				// the manager closes and the house shows the Playroom.
				Assert.True(run.Until(() => Pet.id == second.id && Player.getCurrentState() is StateIdle, 5f));
				Assert.False(GM.Get().IsScreenOpen(GUIType.MANAGETUBI));
				Assert.Equal(RoomType.Playroom, ((HouseController)GameMode_Base.Get().GetModule(typeof(HouseController))).currentRoom);
			}, pets: 2);
		}

		[Fact]
		public void ThePetManagerOpensOnlyPastTheTutorialAndVisitingTheShownPetClosesIt()
		{
			ReturningPlayer(run =>
			{
				int pet = Pet.id;
				// The tutorial step is moved back at runtime; while it is not Complete, the
				// manager button leaves the player idle and no screen opens.
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Hungry;
				OpenManager(run);
				Assert.IsType<StateIdle>(Player.getCurrentState());
				Assert.False(GM.Get().IsScreenOpen(GUIType.MANAGETUBI));

				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				OpenManager(run);
				// Box(0) is the current pet's own box: visiting it closes the manager without
				// switching pets.
				GameRun.Press(Box(0), "VisitButton");
				run.Until(() => false, 0.5f);
				Assert.IsType<StateIdle>(Player.getCurrentState());
				Assert.False(GM.Get().IsScreenOpen(GUIType.MANAGETUBI));
				Assert.Equal(pet, Pet.id);
			});
		}

		[Fact]
		public void APetSleepingInAnotherHouseEvolvesAtItsEvolveLevel()
		{
			ReturningPlayer(run =>
			{
				Ccharacters second = DAO.characters.fill()[1];
				(second.sleeping, second.fatigue, second.xp) = (1, 0, DAO.characters.getExperienciePerLevel(5) - 0.01f);
				Assert.True(run.Until(() => second.level == 5, 5f));
				Assert.Equal((3, 2), (second.stage, Pet.stage)); // gb_evolve_2 is 5
			}, level: 4, pets: 2);
		}

		[Fact]
		public void AnEmptyHouseAdoptsASecondPetThatStartsAsAnEgg()
		{
			ReturningPlayer(run =>
			{
				// The current pet's id is kept so the wait below can tell when the adopted pet has
				// taken its place.
				int first = Pet.id;
				OpenManager(run);
				Assert.True(Box(1).Find("CreateButton").gameObject.activeSelf); // the second house opens at level 5
				GameRun.Press(Box(1), "CreateButton");
				// CreateButton opens the selection screen; the wait allows up to 5 seconds for it
				// to appear.
				Assert.True(run.Until(() => Object.FindObjectOfType<UISelectTubi>() != null, 5f));
				Assert.IsType<StateCreateTubi>(Player.getCurrentState());
				// An empty path presses the selection box itself; index 1 picks the second pet
				// offered.
				GameRun.Press(Object.FindObjectsOfType<UISelectTubiBox>()[1], "");
				GameRun.Press(Object.FindObjectOfType<UISelectTubi>(), "TubiInfo/CreateButton");

				// The adopted pet becomes current once the house is back, and it is saved on both
				// the client and the server. It lives in house 2, starts at stage 1 and puts the
				// player into StateEgg.
				Assert.True(run.Until(() => GameRun.InHouse && Pet.id != first));
				Assert.Equal(2, DAO.characters.fill().Count);
				Assert.Equal(2, run.Server.Accounts[DAO.accounts.userAccount.id].Characters.Count);
				Assert.Equal(3, Pet.youtubers_list_id);
				Assert.Equal(2, Pet.house);
				Assert.Equal(1, Pet.stage);
				Assert.IsType<StateEgg>(Player.getCurrentState());
			}, level: 5);
		}

		[Fact]
		public void ClosingThePetSelectionGoesBackToTheManagerAndSixPetsLeaveNoHouse()
		{
			ReturningPlayer(run =>
			{
				OpenManager(run);
				GameRun.Press(Box(1), "CreateButton");
				run.Until(() => Object.FindObjectOfType<UISelectTubi>() != null, 5f);
				// Closing the selection without choosing returns to the manager's state and
				// creates nothing, leaving a single pet.
				GameRun.Press(Object.FindObjectOfType<UISelectTubi>(), "CloseButton");
				run.Until(() => false, 0.5f);
				Assert.IsType<StateTubiManager>(Player.getCurrentState());
				Assert.Single(DAO.characters.fill());

				// Pets are added straight through the DAO for houses 2 to 6; the call for a
				// seventh returns 0.
				for (int i = 2; i <= 6; i++)
					DAO.characters.createNewCharacter(3, i);
				Assert.Equal(0, DAO.characters.createNewCharacter(3, 7)); // no seventh pet
				// Pressing TubiButton redraws the boxes so the six new pets show as filled boxes
				// with no empty ones left.
				GameRun.Press(Manager, "TubiButton");
				Assert.Equal(6, Manager.GetComponentsInChildren<UITubiManagerTubiBox>().Length);
				Assert.Empty(Manager.GetComponentsInChildren<UITubiManagerTubiBoxEmpty>());
			}, level: 5);
		}

		[Fact]
		public void HardCurrencyBuysAnotherHouse()
		{
			ReturningPlayer(run =>
			{
				OpenManager(run);
				// BuyButton on the second house's box opens the hard-currency confirmation;
				// AcceptButton completes the purchase.
				GameRun.Press(Box(1), "BuyButton");
				GameRun.Press(GM.Get().GetGUI(GUIType.CONFIRMPURCHASEHARD).screen, "AcceptButton");
				// After the purchase, tubi_house is 2 on the client; 200 - 166 = 34 hard currency
				// is left on both sides, and the server's TubiHouse is 2.
				Assert.True(run.Until(() => DAO.accounts.userAccount.tubi_house == 2, 5f));
				Assert.Equal(200 - 166, DAO.accounts.userAccount.hmoney); // 166: the price of house 2 (level 5) for a pet at level 1
				Assert.Equal(200 - 166, run.Server.Accounts[DAO.accounts.userAccount.id].HMoney);
				Assert.Equal(2, run.Server.Accounts[DAO.accounts.userAccount.id].TubiHouse);
				run.Until(() => false, 0.1f);
				// The bought house now offers adoption and the third house's box offers the next
				// purchase.
				Assert.True(Box(1).Find("CreateButton").gameObject.activeSelf);
				Assert.True(Box(2).Find("BuyButton").gameObject.activeSelf);
			}, hard: 200);
		}

		[Fact]
		public void WithoutEnoughHardCurrencyTheHouseIsNotBoughtAndTheStoreOpens()
		{
			ReturningPlayer(run =>
			{
				OpenManager(run);
				Assert.False(Box(2).Find("BuyButton").gameObject.activeSelf); // one house for sale at a time
				GameRun.Press(Box(1), "BuyButton");
				// Cancel is pressed first to check that it closes the dialog; the second attempt
				// is accepted with only 20 hard currency.
				GameRun.Press(GM.Get().GetGUI(GUIType.CONFIRMPURCHASEHARD).screen, "CancelButton");
				GameRun.Press(Box(1), "BuyButton");
				GameRun.Press(GM.Get().GetGUI(GUIType.CONFIRMPURCHASEHARD).screen, "AcceptButton");
				Assert.True(run.Until(() => Player.getCurrentState() is StateStore, 5f)); // the store's own screen is not described yet
				// Nothing is charged or bought: hmoney stays 20, and each side keeps its own house
				// value as it was before.
				Assert.Equal(20, DAO.accounts.userAccount.hmoney);
				Assert.Equal(1, DAO.accounts.userAccount.tubi_house);
				Assert.Equal(0, run.Server.Accounts[DAO.accounts.userAccount.id].TubiHouse);
			});
		}

		// The player closes the pet manager and is back in the house (StateIdle.OnEnter).
		static void BackToTheHouse(GameRun run)
		{
			// Opening and closing the manager re-enters StateIdle, which is where the rate-the-app
			// popup is decided.
			OpenManager(run);
			GameRun.Press(Manager, "CloseButton");
			run.Until(() => false, 0.1f);
		}

		/// <summary>
		/// Prompted requires the popup to be both registered as open and have an active game
		/// object.
		/// </summary>
		static bool Prompted { get { return GM.Get().IsScreenOpen(GUIType.RATEAPP) && GM.Get().GetGUI(GUIType.RATEAPP).screen.gameObject.activeSelf; } }

		[Fact]
		public void ThePlayerIsAskedToRateTheAppAndLikingItOpensTheStorePage()
		{
			ReturningPlayer(run =>
			{
				// The static flag is set directly instead of through one of the events that
				// normally set it.
				StateIdle.showReviewPopup = true; // a level-up, a tier change or a new pet sets it
				BackToTheHouse(run);
				Assert.True(Prompted);
				GameRun.Press(GM.Get().GetGUI(GUIType.RATEAPP).screen, "LikeButton");
				// LikeButton opens the store page (the last entry in Application.OpenedURLs),
				// stores app_rated as "1" and closes the popup.
				Assert.Equal("https://play.google.com/store/apps/details?id=com.example.petgame", Application.OpenedURLs.Last());
				Assert.Equal("1", DAO.account_config.getConfigEntry("app_rated", "0"));
				Assert.False(GM.Get().IsScreenOpen(GUIType.RATEAPP));

				StateIdle.showReviewPopup = true;
				// Setting review_popup_time to "0" removes the time wait, so only app_rated can
				// keep the popup closed below.
				DAO.account_config.setConfigEntry("review_popup_time", "0");
				BackToTheHouse(run);
				Assert.False(Prompted); // rated: never again
			}, level: 3);
		}

		[Fact]
		public void DislikingTheAppStoresNothingAndThePromptWaitsItsDaysAndALevelAbove2()
		{
			ReturningPlayer(run =>
			{
				StateIdle.showReviewPopup = true;
				BackToTheHouse(run);
				GameRun.Press(GM.Get().GetGUI(GUIType.RATEAPP).screen, "DislikeButton");
				Assert.False(GM.Get().IsScreenOpen(GUIType.RATEAPP));
				// DislikeButton closes the popup and leaves app_rated at its default "0".
				Assert.Equal("0", DAO.account_config.getConfigEntry("app_rated", "0"));

				StateIdle.showReviewPopup = true;
				BackToTheHouse(run);
				// Even when the popup is held back by the time wait, the flag is cleared.
				Assert.False(Prompted); // asked less than gb_review_popup_time (3) days ago
				Assert.False(StateIdle.showReviewPopup);

				long now = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
				// 3 * 86400 = 259200 seconds, so the last prompt now lies exactly three days
				// before the server's time, and the day wait is met. Level 2 still blocks the
				// popup; level 3 lets it show.
				DAO.account_config.setConfigEntry("review_popup_time", (now - 3 * 86400).ToString());
				Pet.level = 2;
				StateIdle.showReviewPopup = true;
				BackToTheHouse(run);
				Assert.False(Prompted);
				Pet.level = 3;
				StateIdle.showReviewPopup = true;
				BackToTheHouse(run);
				Assert.True(Prompted);
			}, level: 3);
		}
	}
}
