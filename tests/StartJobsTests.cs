/*
 * Drives the game's start-up through xUnit facts: each builds a GameRun, waits on conditions with
 * Until, then checks the local DAO records against the server's accounts. Return-visit tests quit
 * a first run, edit the saved data or the server's state, then open a second GameRun on the same
 * data folder and server, so the second run starts from what the first left. Pet and House read
 * global singletons, so they only mean something once a run has loaded the player.
 */
using DB;
using TubiEnums;
using UnityEngine;
using Xunit;

namespace GameTests
{
	// The start-up jobs, each from scene 0 through the stand-in engine with the server stand-in on loopback.
	public class StartJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static HouseController House { get { return (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController)); } }

		[Fact]
		public void ReturningPlayerLogsInToTheHouseAndTheAwayTimeWearsTheNeeds()
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				int account = DAO.accounts.userAccount.id, pet = Pet.id;
				// The edits below come after quitting, and saveGame writes them so the second run
				// loads them from the shared data folder.
				Host.Quit();
				// The player has hatched the egg, finished the tutorial and been away two hours; the server has newer data.
				Pet.stage = 2;
				Pet.hunger = 80;
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				// Back-dating the last time by 7200 seconds gives the two hours: at 100 per 8
				// hours hunger falls 25, so 80 becomes 55, the middle of the range checked below.
				DAO.account_config.setConfigEntry(accountConfigEntries.GameBaseGetLastTime, ServerController.getLocalTime() - 7200);
				DAO.saveGame();
				first.Server.DataVersion = 3;
				string newer = System.IO.Path.Combine(first.Data, "server-data.json"); // where travel costs 60
				// Replace changes nothing unless the text matches exactly; if it doesn't, the
				// price stays 50 and the last assertion fails.
				System.IO.File.WriteAllText(newer, System.IO.File.ReadAllText(first.Server.StaticData).Replace("\"gb_travel_price\",\"value\":50", "\"gb_travel_price\",\"value\":60"));
				first.Server.StaticData = newer;

				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					Assert.True(UISplashScreen.m_instance == null); // the splash screen has gone at 100%
					Assert.Equal(account, DAO.accounts.userAccount.id);
					Assert.Equal(pet, Pet.id);
					Assert.Equal(RoomType.Playroom, House.currentRoom);
					Assert.InRange(Pet.hunger, 54f, 56f); // 80 less two hours at gb_needs_reduction_time_hunger (8 h per 100)
					// Matches the DataVersion set on the server before the second run began.
					Assert.Equal(3, PlayerPrefs.GetInt("DataVersion"));
					Assert.DoesNotContain("gb_travel_price", System.IO.File.ReadAllText(DAO.path_est)); // stored encrypted
					Assert.Equal(60, DAO.game_balance.gb_travel_price.value);
				}
			}
		}

		[Fact]
		public void NewPlayerGivesANicknameThenPicksAPetAndGetsTheEgg()
		{
			using (GameRun run = new GameRun())
			{
				// These values are checked below against the new account's money and hmoney, so
				// the balances must come from the server.
				run.Server.StartSoft = 300;
				run.Server.StartHard = 7;
				run.Start();
				Assert.True(run.Until(() => GameRun.Prompt != null));
				// No local account exists until a nickname has been given.
				Assert.Empty(DAO.accounts.fill());
				run.GiveNickname("Ana");
				Assert.True(run.Until(() => Object.FindObjectOfType<UISelectTubi>() != null));
				Assert.Equal(TSScenes.House1.name, GameRun.Scene);
				Assert.IsType<StateCreateTubi>(GameMode_Base.Get().Player.getCurrentState());
				Assert.Equal("Ana", DAO.accounts.userAccount.nickname);
				Assert.Equal(300, DAO.accounts.userAccount.money);
				Assert.Equal(7, DAO.accounts.userAccount.hmoney);
				Assert.Empty(DAO.characters.fill());

				run.ChooseFirstPet();
				Assert.True(run.Until(() => GameRun.InHouse));
				Assert.Single(DAO.characters.fill());
				Assert.Single(run.Server.Accounts[DAO.accounts.userAccount.id].Characters);
				Assert.Equal(1, Pet.stage);
				Assert.Equal(RoomType.LevelUp, House.currentRoom);
				Assert.IsType<StateEgg>(GameMode_Base.Get().Player.getCurrentState());
			}
		}

		[Fact]
		public void TapsOnTheEggHatchThePet()
		{
			using (GameRun run = new GameRun())
			{
				run.NewPlayer("Ana");
				PlayerControler player = GameMode_Base.Get().Player;
				int taps = 0;
				// The loop ends when the state stops being StateEgg or after 20 taps; 11 taps
				// means the eleventh tap left the egg, and the cap keeps an egg that never hatches
				// from looping forever.
				for (; player.getCurrentState() is StateEgg egg && taps < 20; taps++)
				{
					egg.OnSwipeStart(player.getCollider(), 0f);
					egg.OnSwipeEnd(player.getCollider(), 0f);
					// A frame runs after each tap so the state can change before the loop tests it
					// again.
					Host.Frame();
				}
				Assert.Equal(11, taps);
				// Leaving the egg state does not yet raise the stage; it reaches 2 within the next
				// five seconds.
				Assert.Equal(1, Pet.stage);
				Assert.True(run.Until(() => Pet.stage == 2, 5f));
				Assert.Equal((int)TutorialSteps.Hungry, DAO.accounts.userAccount.tutorial_step);
				Assert.True(run.Until(() => House.currentRoom == RoomType.Playroom, 10f));
			}
		}

		[Fact]
		public void TheGameIsSavedAtQuitAndACloudSaveFromTheServerReplacesIt()
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				int account = DAO.accounts.userAccount.id, pet = Pet.id;
				float hunger = Pet.hunger;
				Host.Quit();
				// The server holds a copy of the game where the egg has hatched.
				Pet.stage = 2;
				// The hatched stage goes only into the cloud copy, while the save written at quit
				// still holds stage 1, so the pet reads 1 right after start and 2 once the house
				// is reached.
				first.Server.CloudSave = DAO.CompressSaveGame();

				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					// Waits up to a second for the account to load; the result is not asserted,
					// since the checks below cover it.
					again.Until(() => DAO.accounts.userAccount != null, 1f);
					Assert.Equal(account, DAO.accounts.userAccount.id);
					Assert.Equal("Ana", DAO.accounts.userAccount.nickname);
					Assert.Equal(500, DAO.accounts.userAccount.money);
					Assert.Equal(pet, Pet.id);
					Assert.Equal(hunger, Pet.hunger);
					Assert.Equal(1, Pet.stage);

					Assert.True(again.Until(() => GameRun.InHouse));
					Assert.Equal(account, DAO.accounts.userAccount.id);
					Assert.Equal(2, Pet.stage);
					Assert.Equal(RoomType.Playroom, House.currentRoom);
				}
			}
		}

		[Fact]
		public void QueuedActionsReachTheServerAndItsAnswerUpdatesTheAccount()
		{
			using (GameRun run = new GameRun())
			{
				run.NewPlayer("Ana");
				GameServer.Account account = run.Server.Accounts[DAO.accounts.userAccount.id];
				account.HMoney += 5; // a gift the server has credited meanwhile
				// The piggy bank has filled; tapping it (StateIdle.OnClickPiggyBank) grinds it and queues the coins for the server.
				Pet.piggybank_coins = 40;
				Assert.True(DAO.characters.grindPiggyBankMoney(Pet.id));
				// Grinding adds the 40 piggy bank coins to the 500 at once, before the server has
				// answered.
				Assert.Equal(540, DAO.accounts.userAccount.money);
				// 25 is the 20 the player had plus the server's 5, so it only appears once the
				// server's answer has been applied.
				Assert.True(run.Until(() => DAO.accounts.userAccount.hmoney == 25, 5f));
				Assert.Equal(540, account.Money);
				// Applying the server's answer leaves the soft balance at 540, so the coins are
				// not added twice.
				Assert.Equal(540, DAO.accounts.userAccount.money);
			}
		}
	}
}
