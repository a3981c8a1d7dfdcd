/*
 * Plays the city map, its grind points and random material spots, the jumper minigame and the
 * rewarded-video offers through the UI, pressing buttons by path with GameRun.Press and polling
 * state with Until. Every test goes through ReturningPlayer, which creates a player in a first
 * GameRun, edits and saves its tables, then starts a second GameRun over the same data and server.
 * The second run waits until the pet is idle in the house with HOME open before handing over to
 * the test's job. The static properties read the current pet, account, player controller and open
 * screens from the game's singletons. Server finds the test server's record for the logged-in
 * account, so local money and items can be compared with what the server received.
 */
using System;
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// The city map, grind points and material spots, the jumper minigame and rewarded videos, each from scene 0.
	public class MapJumperJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		/// <summary>
		/// Null when that screen type is not open, so Until(() =&gt; Screen(t) != null) waits for
		/// the screen to open.
		/// </summary>
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }
		/// <summary>
		/// Throws if the server has no record under the local account id.
		/// </summary>
		static GameServer.Account Server(GameRun run) { return run.Server.Accounts[Account.id]; }
		/// <summary>
		/// The game's clock, in the same units as the cooldown arithmetic below, where an hour is
		/// 3600 and five minutes is 5 * 60.
		/// </summary>
		static long Now { get { return ServerController._instance.GetTime(); } }

		// A player whose pets (the first, plus `pets` - 1 more) have hatched, at `level`, past the tutorial, starts the
		// game again (`saved` changes the saved tables first); then the job, in the house.
		static void ReturningPlayer(Action<GameRun> job, int level = 1, int pets = 1, Action saved = null)
		{
			// The first run is disposed only after the second one, so its Data and Server stay
			// usable for the whole job.
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				// NewPlayer created the first pet, so extra pets are numbered from 2; with pets =
				// 1 the loop does not run.
				for (int i = 2; i <= pets; i++)
					DAO.characters.createNewCharacter(3, i);
				Host.Quit();
				// The tables are edited after Host.Quit: every pet gets stage 2 and the given
				// level, and saveGame then writes these changes together with the tutorial step
				// and the saved callback's changes, so the second run loads them.
				foreach (Ccharacters c in DAO.characters.fill())
					(c.stage, c.level) = (2, level);
				Account.tutorial_step = (int)TutorialSteps.Complete;
				saved?.Invoke();
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					// The job starts only once the player state is StateIdle and HOME is open, so
					// the first press on the home screen is not lost to a screen that is still
					// loading.
					Assert.True(again.Until(() => GameRun.InHouse && Player.getCurrentState() is StateIdle && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(again);
				}
			}
		}

		static UIHome Home { get { return (UIHome)Screen(GUIType.HOME); } }

		static UIMap OpenMap(GameRun run)
		{
			GameRun.Press(Home, "MapButton");
			// Allows up to two seconds for the map screen to open after the press.
			Assert.True(run.Until(() => Screen(GUIType.MAP) != null, 2f));
			return (UIMap)Screen(GUIType.MAP);
		}

		/// <summary>
		/// Uses the child's own activeSelf flag, which ignores whether its parents are active.
		/// </summary>
		static bool Shown(UIMap map, string name) { return map.transform.Find(name).gameObject.activeSelf; }
		static Button Building(UIMap map, string name) { return map.transform.Find(name).GetComponent<Button>(); }
		/// <summary>
		/// Reads the account_map row whose id is the building type's integer value; the tests
		/// expect 0 for a new building and BuildingMapStateEnum.SEEN once the map has shown it.
		/// </summary>
		static int Viewed(MapBuildingType b) { return DAO.account_map.getByid((int)b).viewed; }

		[Fact]
		public void TheMapShowsTheBuildingsOfThePetsLevelAndItsHousesGoHomeOrAdoptAPet()
		{
			ReturningPlayer(run =>
			{
				UIMap map = OpenMap(run);
				Assert.IsType<StateMap>(Player.getCurrentState());
				// At level 5 the second house is shown, and opening the map has already marked it
				// SEEN.
				Assert.True(Shown(map, "ShopBaby") && Shown(map, "ShopFruit") && Shown(map, "ShopCandy") && Shown(map, "House02"));
				Assert.False(Shown(map, "House03")); // level 10
				Assert.Equal((int)BuildingMapStateEnum.SEEN, Viewed(MapBuildingType.Map_Local_house_02));
				GameRun.Press(map, "InventoryButton");
				Assert.True(GM.Get().IsScreenOpen(GUIType.INVENTORY) && GM.Get().IsScreenOpen(GUIType.MAP));
				GameRun.Press(Screen(GUIType.INVENTORY), "CloseButton");
				Assert.True(run.Until(() => !GM.Get().IsScreenOpen(GUIType.INVENTORY), 1f)); // back to the map
				Assert.True(Player.getCurrentState() is StateMap && GM.Get().IsScreenOpen(GUIType.MAP));
				// Grind01 to Grind04 match account_map ids 24 to 27; for id 24 the name is
				// "Grind0" + 1. One press grinds one item.
				for (int id = 24; id <= 27; id++) // the four grind points
				{
					GameRun.Press(map, "Grind0" + (id - 23));
					Assert.Equal(1, DAO.account_map.getByid(id).items_grinded);
				}

				GameRun.Press(map, "House01"); // the pet's own house: back home
				Assert.IsType<StateIdle>(Player.getCurrentState());
				Assert.False(GM.Get().IsScreenOpen(GUIType.MAP));

				// House02 holds no pet here, so pressing it starts pet creation, and
				// UISelectTubi.num_house records house 2.
				GameRun.Press(OpenMap(run), "House02"); // empty: a pet is adopted there
				Assert.IsType<StateCreateTubi>(Player.getCurrentState());
				Assert.Equal(2, UISelectTubi.num_house);
			}, level: 5);
		}

		[Fact]
		public void ALevelUpUnlocksNewBuildingsThatSwitchPetsAndOpenTheMarket()
		{
			ReturningPlayer(run =>
			{
				Ccharacters second = DAO.characters.fill()[1];
				UIMap map = OpenMap(run);
				Assert.False(Shown(map, "ShopCandy") || Shown(map, "House02")); // level 5
				GameRun.Press(map, "CloseButton");
				// Adds XP in steps of 100 until level 5; the new house's viewed state stays 0
				// until the map is opened again.
				while (Pet.level < 5)
					DAO.characters.addXP(Pet, 100);
				Assert.Equal(0, Viewed(MapBuildingType.Map_Local_house_02)); // new

				map = OpenMap(run);
				Assert.True(Shown(map, "ShopCandy") && Shown(map, "House02"));
				Assert.Equal((int)BuildingMapStateEnum.SEEN, Viewed(MapBuildingType.Map_Local_house_02));
				// House02 holds the second pet, so pressing it makes that pet the current one; the
				// switch may take up to five seconds.
				GameRun.Press(map, "House02");
				Assert.True(run.Until(() => Pet.id == second.id && Player.getCurrentState() is StateIdle, 5f));

				GameRun.Press(OpenMap(run), "ShopCandy");
				Assert.True(run.Until(() => Player.getCurrentState() is StateStore, 2f)); // the store's own screen is not described yet
				Assert.Equal(StoreType.Market, UIStore.desiredStore);
				Assert.Equal(MarketType.Candy, UIStore.desiredMarket);
			}, level: 4, pets: 2);
		}

		/// <summary>
		/// Sums amounts over every inventory row of the material, since one material can be spread
		/// over several stacks.
		/// </summary>
		static int Materials(int id) { return DAO.account_material_inventory.fill().Where(m => m.item_id == id).Sum(m => m.amount); }
		/// <summary>
		/// Server items are keyed by a pair whose first value this helper fixes at 1; a missing key
		/// leaves the count at 0.
		/// </summary>
		static int ServerMaterials(GameRun run, int id) { int n; Server(run).Items.TryGetValue((1, id), out n); return n; }
		/// <summary>
		/// The loot rows still waiting at grind point 24 (Grind01); the array gets shorter as taps
		/// hand them out.
		/// </summary>
		static Cchests_asigned_loot[] Batch { get { return DAO.chests_asigned_loot.fill().Where(l => l.id_grind_point == 24).ToArray(); } }
		/// <summary>
		/// Total amount of one item kind in a batch, where kind 1 is soft coins, 2 is hard coins
		/// and 3 is materials.
		/// </summary>
		static int Sum(Cchests_asigned_loot[] batch, int item) { return batch.Where(l => l.item == item).Sum(l => l.amount); }

		[Fact]
		public void AGrindPointHandsOutItsBatchOneTapAtATimeThenWaitsItsCooldown()
		{
			ReturningPlayer(run =>
			{
				UIMap map = OpenMap(run);
				Button button = Building(map, "Grind01");
				int soft = Account.money, hard = Account.hmoney;
				GameRun.Press(map, "Grind01");
				// Captured right after the first tap. The loop then makes batch.Length - 1 more
				// taps, so the total number of taps equals the number of rows: a batch of 4 rows
				// gets 3 more taps, after which no row is left.
				Cchests_asigned_loot[] batch = Batch;
				Assert.Equal(1, DAO.account_map.getByid(24).items_grinded);
				Assert.Equal(new[] { 1, 2, 3 }, batch.Select(l => l.item).Distinct().OrderBy(i => i)); // soft, hard, materials
				for (int taps = 1; taps < batch.Length; taps++)
				{
					// A 0.3-second pause between taps; Until with a condition that is always false
					// just runs the game for that long.
					run.Until(() => false, 0.3f);
					GameRun.Press(map, "Grind01");
				}
				// After the last row, the button is disabled, the counter is back at 0 and
				// last_time_open is now, with two seconds of slack.
				Assert.False(button.interactable);
				Assert.Empty(Batch);
				Assert.Equal(0, DAO.account_map.getByid(24).items_grinded);
				Assert.InRange(DAO.account_map.getByid(24).last_time_open, Now - 2, Now);
				Assert.Equal(soft + Sum(batch, 1), Account.money);
				Assert.Equal(hard + Sum(batch, 2), Account.hmoney);
				Assert.True(run.Until(() => Server(run).HMoney == Account.hmoney, 2f)); // SendGrind
				Assert.Equal(Account.money, Server(run).Money);
				// Each material row counts as one unit here: the local total must equal the number
				// of rows with that material, and the server's total must match it.
				foreach (int id in batch.Where(l => l.item == 3).Select(l => l.item_id))
					Assert.True(Materials(id) == batch.Count(l => l.item == 3 && l.item_id == id) && ServerMaterials(run, id) == Materials(id));

				// Moving the opening time back by 3600 ends the cooldown, and one frame is enough
				// for the button to become interactable again.
				DAO.account_map.getByid(24).last_time_open -= 3600; // an hour later
				Host.Frame();
				Assert.True(button.interactable);
			});
		}

		static UIMapGrindMaterial Spot(UIMap map, int id) { return map.transform.Find("Material" + id).GetComponent<UIMapGrindMaterial>(); }
		/// <summary>
		/// Checks the visibility of the spot's material image, not of the spot itself.
		/// </summary>
		static bool SpotShown(UIMap map, int id) { return Spot(map, id).img_material.gameObject.activeSelf; }

		[Fact]
		public void OneRandomMaterialWaitsOnTheMapAndThenTheNextAfterItsCooldown()
		{
			ReturningPlayer(run =>
			{
				UIMap map = OpenMap(run);
				Cmap_random_materials first = DAO.map_random_materials.getByid(1);
				// Only spot 1 holds a material, and spot 2's last_time_open lies between five and
				// ten minutes ahead of now, with two seconds of slack.
				Assert.True(SpotShown(map, 1) && !SpotShown(map, 2) && !SpotShown(map, 3));
				Assert.InRange(DAO.map_random_materials.getByid(2).last_time_open, Now + 5 * 60 - 2, Now + 10 * 60);
				// Read before the press, because the press sets material_id to 0.
				int material = first.material_id, have = Materials(material);

				GameRun.Press(map, "Material1");
				int got = Materials(material) - have;
				Assert.InRange(got, 1, 3); // 1 to gb_map_quantity
				Assert.Equal(0, first.material_id);
				Assert.InRange(first.last_time_open, Now + 5 * 60 - 2, Now + 10 * 60);
				Assert.True(run.Until(() => ServerMaterials(run, material) == got && !SpotShown(map, 1), 2f)); // GrindItem

				GameRun.Press(map, "CloseButton");
				// Reopening the map still shows spot 1 empty while its last_time_open lies in the
				// future.
				Assert.False(SpotShown(OpenMap(run), 1)); // its next material waits its cooldown
			});
		}

		[Fact]
		public void WithNoFreeSlotAGrindPointPaysItsMaterialsInCoinsAndAMaterialSpotOffersTheInventory()
		{
			ReturningPlayer(run =>
			{
				foreach (Cmaterial_items m in DAO.material_items.fill())
					GameMode_Base.Get().DataManager.inventory.addItem(m.id, Itemtype.MATERIAL, 10); // full stacks
				UIMap map = OpenMap(run);
				int soft = Account.money;
				Button button = Building(map, "Grind01");
				GameRun.Press(map, "Grind01");
				Cchests_asigned_loot[] batch = Batch;
				// Taps until the button is disabled, which happens once the batch is used up.
				while (button.interactable)
				{
					run.Until(() => false, 0.3f);
					GameRun.Press(map, "Grind01");
				}
				// Each material row in the batch pays one inventory price for its material,
				// whatever the row's amount; sold must be positive for the check on money to mean
				// anything.
				int sold = batch.Where(l => l.item == 3).Sum(l => GameMode_Base.Get().DataManager.inventory.getPrice(l.item_id, Itemtype.MATERIAL));
				Assert.True(sold > 0);
				Assert.Equal(soft + Sum(batch, 1) + sold, Account.money);
				Assert.All(DAO.material_items.fill(), m => Assert.Equal(10, Materials(m.id)));
				Assert.True(run.Until(() => Server(run).Money == Account.money, 2f));

				int material = DAO.map_random_materials.getByid(1).material_id;
				GameRun.Press(map, "Material1");
				// A refused spot opens the ALERTTEXT screen with the not-enough-inventory text,
				// and the spot keeps its material.
				Assert.Equal(LocaleManager.getLiteral("_ui_alert_desc_not_enough_inventory"), Screen(GUIType.ALERTTEXT).transform.Find("messageText").GetComponent<TMPro.TextMeshProUGUI>().text);
				Assert.True(SpotShown(map, 1) && Materials(material) == 10 && DAO.map_random_materials.getByid(1).material_id == material);
			});
		}

		static JGameController Game { get { return JGameController.instance; } }
		static bool Dead { get { return Game.GameState == JumperEnums.GameState.Dead; } }

		static void ToTheJumper(GameRun run)
		{
			GameRun.Press(Home, "PlayJumperButton");
			// Waits for the Jumper scene to report GameLoaded, then runs 0.1 seconds more before
			// the test presses the jumper's buttons.
			Assert.True(run.Until(() => GameRun.Scene == "Jumper" && GameMode_Base.Get().GameLoaded, 5f));
			run.Until(() => false, 0.1f);
		}

		// Once off the starting platform, the player tilts the device toward the lowest T ahead of the pet, away from
		// an enemy just above it.
		static void Steer<T>() where T : Component
		{
			Vector3 p = Game.player.transform.position;
			// Below a height of 0.5 the pet is still on the starting platform, and the tilt is
			// left as it was.
			if (p.y < 0.5f)
				return;
			// When T is not JEnemy, the first enemy in a box from 1 below to 4 above the pet,
			// within 1.6 to either side, is avoided by aiming 3 units past the pet on the side
			// away from it. When T is JEnemy, no enemy is avoided.
			JEnemy e = typeof(T) == typeof(JEnemy) ? null : UnityEngine.Object.FindObjectsOfType<JEnemy>().FirstOrDefault(o => o.transform.position.y > p.y - 1f && o.transform.position.y < p.y + 4f && Mathf.Abs(o.transform.position.x - p.x) < 1.6f);
			// The target is the lowest T that is no more than 0.5 below the pet; with no target
			// and no enemy to avoid, the aim is the pet's own x, which gives no tilt.
			T t = UnityEngine.Object.FindObjectsOfType<T>().Where(o => o.transform.position.y > p.y - 0.5f).OrderBy(o => o.transform.position.y).FirstOrDefault();
			float x = e != null ? (e.transform.position.x > p.x ? p.x - 3f : p.x + 3f) : t != null ? t.transform.position.x : p.x;
			// The tilt is 0.75 per unit of horizontal distance, clamped to -1..1: a target 2 units
			// to the right gives 1.5, clamped to 1, and one 0.8 units to the left gives -0.6.
			Host.Acceleration = new Vector3(Mathf.Clamp((x - p.x) * 0.75f, -1f, 1f), 0f, 0f);
		}

		// Plays until `done`, tilting toward T (coins or enemies); then holds the device level.
		static bool Play<T>(GameRun run, Func<bool> done, float seconds) where T : Component
		{
			// Steer runs on each evaluation of the condition, so the tilt keeps following the pet
			// until done returns true or the time runs out.
			bool r = run.Until(() => { Steer<T>(); return done(); }, seconds);
			// Reset even after a timeout, so a later step does not start with the device tilted.
			Host.Acceleration = Vector3.zero;
			return r;
		}

		// The jumper's buttons: PlayButton, Popup/Close and Accept, ContinuePanel/..., ScorePanel/...
		static void Press(string path) { GameRun.Press(Game.Popup.transform.parent, path); }

		[Fact]
		public void TheJumperIsPlayedFromTheHouseToGameOverWithAContinueAndDoubledCoinsAndBack()
		{
			ReturningPlayer(run =>
			{
				float fatigue = Pet.fatigue;
				int soft = Account.money;
				ToTheJumper(run);
				// Entering the jumper costs 15 fatigue; the range allows a tenth of a point more.
				Assert.InRange(Pet.fatigue, fatigue - 15.1f, fatigue - 15f);
				Assert.True(Game.Popup.activeSelf); // the tutorial, on the first game
				Press("Popup/Accept");
				Press("PlayButton");
				// First collects a coin, then steers into enemies until the pet dies, so the score
				// panel has coins to double.
				Assert.True(Play<JSoftCoin>(run, () => Game.SoftMoney > 0, 10f));
				Assert.True(Play<JEnemy>(run, () => Dead, 60f));
				Assert.True(Game.Score > 0 && Camera.main.transform.position.y > 1f && Game.gameOverPanel.activeSelf); // the camera followed the pet
				// The continue panel appears up to three seconds after the game-over panel.
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));

				Press("ContinuePanel/ContinueButton"); // after a video
				Assert.True(run.Until(() => !Dead, 1f));
				// After the continue, no lives remain and the pet has the shield power-up.
				Assert.True(Game.lifes == 0 && Game.player.getPowerUp() == JumperEnums.PowerUp.shield);
				Assert.True(run.Until(() => Game.scorePanel.activeSelf, 20f)); // the next fall ends it: no continue
				Assert.True(Game.doubleButton.gameObject.activeSelf);
				int coins = Game.SoftMoney, score = (int)Game.Score;
				Press("ScorePanel/DoubleButton"); // after a video
				// Doubling sets SoftMoney to twice its value and hides the button.
				Assert.True(run.Until(() => Game.SoftMoney == 2 * coins && !Game.doubleButton.gameObject.activeSelf, 1f));

				Press("ScorePanel/CloseButton");
				Assert.True(run.Until(() => GameRun.InHouse, 5f));
				// The account gains the doubled coins.
				Assert.Equal(soft + 2 * coins, Account.money);
				Assert.True(run.Until(() => Server(run).Money == Account.money, 2f)); // Jumper
				Assert.Equal(score, DAO.jumper_score.getMaxScore());
				// Fatigue has lost only the entry cost of 15 again, with 0.2 of slack: the
				// continue and the doubling cost nothing.
				Assert.InRange(Pet.fatigue, fatigue - 15.2f, fatigue - 15f);
			});
		}

		// The pet misses the starting platform: the device is tilted when the game starts.
		static void FallAtTheStart(GameRun run)
		{
			// Full tilt to the right as PlayButton is pressed; the pet must be dead within three
			// seconds, and the tilt is then reset.
			Host.Acceleration = new Vector3(1f, 0f, 0f);
			Press("PlayButton");
			Assert.True(run.Until(() => Dead, 3f));
			Host.Acceleration = Vector3.zero;
		}

		[Fact]
		public void AFallingPlayerEndsTheGameAndAReplayCostsFatigue()
		{
			ReturningPlayer(run =>
			{
				ToTheJumper(run);
				Press("Popup/Close");
				FallAtTheStart(run);
				Assert.True(Game.player.transform.position.y < -3f && Game.Score == 0); // the dead trigger below the camera
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));
				Press("ContinuePanel/NoThanksButton");
				Assert.True(Game.scorePanel.activeSelf);
				Assert.False(Game.continuePanel.activeSelf || Game.doubleButton.gameObject.activeSelf); // no coins to double
				// A single score row is saved for this game.
				Assert.Single(DAO.jumper_score.fill());

				float fatigue = Pet.fatigue;
				Press("ScorePanel/ReplayButton");
				// A replay charges 15 fatigue at once: from 40 at save, 25 after entering and 10
				// after the replay.
				Assert.InRange(Pet.fatigue, fatigue - 15.01f, fatigue - 15f);
				Assert.True(!Dead && Game.lifes == 1 && !Game.scorePanel.activeSelf);

				Assert.True(Play<JEnemy>(run, () => Dead, 60f)); // fatigue 10: too tired, the popup offers a video
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));
				Press("ContinuePanel/NoThanksButton");
				// Refusing the continue while too tired shows the popup instead of the score
				// panel; accepting the popup restarts the game with fatigue restored to 100.
				Assert.True(Game.Popup.activeSelf && !Game.scorePanel.activeSelf);
				Press("Popup/Accept");
				Assert.True(run.Until(() => !Dead, 1f));
				Assert.Equal(100f, Pet.fatigue, 0);
			}, saved: () => Pet.fatigue = 40);
		}

		static UIAlertVideoAdd Offer { get { return (UIAlertVideoAdd)Screen(GUIType.ALERTVIDEOADD); } }

		[Fact]
		public void ATiredPlayerReplaysAfterAVideoAndJumperVideosStopAtTheirCap()
		{
			ReturningPlayer(run =>
			{
				ToTheJumper(run); // fatigue 25
				Assert.False(Game.Popup.activeSelf); // played before: no tutorial
				FallAtTheStart(run);
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));
				Press("ContinuePanel/ContinueButton"); // video 1
				// With no steering the pet falls again, and the score panel ends this game.
				Assert.True(run.Until(() => Game.scorePanel.activeSelf, 20f));
				Press("ScorePanel/ReplayButton"); // fatigue 10
				Assert.True(Play<JEnemy>(run, () => Dead, 60f));
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));
				Press("ContinuePanel/ContinueButton"); // video 2
				Assert.True(run.Until(() => Game.scorePanel.activeSelf, 20f));

				Press("ScorePanel/ReplayButton"); // too tired: a video to go on
				Assert.True(Game.Popup.activeSelf && !Game.scorePanel.activeSelf);
				Press("Popup/Accept"); // video 3
				Assert.True(run.Until(() => !Dead, 1f));
				Assert.Equal(100f, Pet.fatigue, 0);
				Assert.False(AdVideoManager.isAwardedVideoAvailable("jumper")); // 3 in 10 minutes
				Assert.True(Play<JEnemy>(run, () => Dead, 60f));
				Assert.True(run.Until(() => Game.scorePanel.activeSelf, 3f) && !Game.continuePanel.activeSelf); // no video to continue
			}, saved: () =>
			{
				Pet.fatigue = 40;
				// A saved score means a previous game exists, so the tutorial popup is not shown.
				DAO.jumper_score.save(new Cjumper_score { score = 50, distance = 5 });
			});
		}

		[Fact]
		public void VideosPayTheGiftWhenItsTimerIsDueAndEnergyForTheJumperWhenThePetIsTooTired()
		{
			ReturningPlayer(run =>
			{
				GameObject gift = Screen(GUIType.TUBIINFO).transform.Find("RewardButton").gameObject;
				// One frame lets the gift button update before its state is checked.
				Host.Frame();
				Assert.False(gift.activeSelf); // 180 of gb_videoadd_time_next_reward (600) seconds
				// Setting reward_time to 600 makes the gift due on the next update.
				GameMode_Base.Get().PlayerStatus.reward_time = 600; // seven minutes later
				// frame is shared across both rounds; in the second round the wait ends at once
				// because n == 1, after the present is closed.
				for (int n = 0, frame = 0; n < 2; n++)
				{
					Assert.True(run.Until(() => gift.activeSelf, 1f));
					int soft = Account.money, hard = Account.hmoney;
					GameRun.Press(Screen(GUIType.TUBIINFO), "RewardButton");
					GameRun.Press(Offer, "SuccessButton");
					Assert.True(run.Until(() => Screen(GUIType.PRESENT)?.gameObject.activeSelf == true, 2f));
					// BuyItem VIDEOADGIFT: videoad_rewards at level 1, 40 soft coins or 2 hard
					Assert.True((Account.money - soft, Account.hmoney - hard) is (40, 0) or (0, 2));
					Assert.True(Account.money == Server(run).Money && Account.hmoney == Server(run).HMoney);
					Assert.False(GM.Get().IsScreenOpen(GUIType.ALERTVIDEOADD) || gift.activeSelf);
					// reward_time restarts at under one second after the gift.
					Assert.True(GameMode_Base.Get().PlayerStatus.reward_time < 1f);
					GameRun.Press(Screen(GUIType.PRESENT), "AcceptButton");
					Assert.True(run.Until(() => Screen(GUIType.PRESENT) == null, 1f));
					// Ten minutes more, the player tapping now and then (a press keeps the session open): the next gift.
					Assert.True(run.Until(() => { Host.PointerHeld = ++frame % 3000 == 0; return n == 1 || gift.activeSelf; }, 700f));
				}
				// Checked after both rounds and the long waits.
				Assert.False(ServerController._instance.sessionExpired);

				PlayerPrefsEncrypted.SetInt("Num-userCanSeeVideo-Minigame", 2); // two minigame videos a minute ago
				PlayerPrefsEncrypted.SetString("Start-userCanSeeVideo-Minigame", DateTime.Now.ToString());
				GameRun.Press(Home, "PlayJumperButton");
				run.Until(() => false, 1f);
				// Fatigue is 10 here, so the play button opens the video offer and the scene stays
				// House1.
				Assert.True(Offer.gameObject.activeSelf && GameRun.Scene == "House1");
				GameRun.Press(Offer, "SuccessButton");
				Assert.True(run.Until(() => GameRun.Scene == "Jumper" && JGameController.instance != null, 5f));
				// Accepting the offer opens the jumper with fatigue back at 100, within 1.
				Assert.Equal(100f, Pet.fatigue, 1);

				Press("Popup/Close"); // the tutorial; home is the score's close button, after a game
				FallAtTheStart(run);
				Assert.True(run.Until(() => Game.continuePanel.activeSelf, 3f));
				Press("ContinuePanel/NoThanksButton");
				Press("ScorePanel/CloseButton");
				Assert.True(run.Until(() => GameRun.InHouse && Home != null, 5f));
				Pet.fatigue = 10;
				GameRun.Press(Home, "PlayJumperButton"); // the fourth in ten minutes is refused
				// The offer still opens, but its success button is disabled.
				Assert.True(Offer.gameObject.activeSelf && !Offer.successButton.interactable);
			}, saved: () => Pet.fatigue = 10);
		}

		static UIStore Store { get { return (UIStore)Screen(GUIType.STORE); } }

		[Fact]
		public void VideosGiveEnergyForAVisitAndAFreeChestInTheChestHallUpToItsCap()
		{
			ReturningPlayer(run =>
			{
				GameServer.Account bea = new GameServer.Account { Id = 50, Nickname = "Bea" };
				bea.Characters.Add(new GameServer.Character { Id = 50, YoutuberId = 3, Level = 4, Stage = 3 });
				// The visited account is added to the server's table under a lock on the server
				// object; its id 50 is what Visiting is expected to hold.
				lock (run.Server)
					run.Server.Accounts[50] = bea;
				GameRun.Press(Home, "VisitTubiButton");
				GameRun.Press(Screen(GUIType.VISITHOUSE), "VisitButton"); // too tired (gb_travel_sleep): the video offer
				GameRun.Press(Offer, "SuccessButton");
				Assert.True(run.Until(() => Player.getCurrentState() is StateVisitTubi && (Screen(GUIType.ANOTHERHOUSE) as UIAnotherHouse)?.nameText.text == "Bea", 5f));
				Assert.Equal(100f, Pet.fatigue, 1);
				Assert.True(run.Until(() => Server(run).Money == 500 + 5 - 50, 2f)); // gb_fatigue_reward, gb_travel_price
				// Visiting holds the id of the visited account.
				Assert.Equal(50, Server(run).Visiting);
				GameRun.Press(Screen(GUIType.ANOTHERHOUSE), "BackButton");
				Assert.True(run.Until(() => Player.getCurrentState() is StateIdle, 2f));

				PlayerPrefsEncrypted.SetInt("Num-userCanSeeVideo-ChestHall", 2); // two chest videos a minute ago
				PlayerPrefsEncrypted.SetString("Start-userCanSeeVideo-ChestHall", DateTime.Now.ToString());
				GameRun.Press(Screen(GUIType.TUBIINFO), "KitchenButton");
				// One frame lets the kitchen screen open before its store button is pressed.
				Host.Frame();
				GameRun.Press(Screen(GUIType.KITCHEN), "StoreButton");
				Assert.True(run.Until(() => Store != null, 5f));
				GameRun.Press(Store, "Tabs/ChestHallTab");
				// cards counts each card row as amount + 1, so both new rows and added amounts
				// count; the chest must add 2.
				int soft = Account.money, server = Server(run).Money, cards = DAO.account_cards.fill().Sum(c => c.amount + 1);
				GameRun.Press(Store, "ChestHall/VideoButton");
				GameRun.Press(Offer, "SuccessButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f)); // BuyItem VIDEOADCHEST: chest_loot of chest 9
				// The chest pays between 15 and 25 soft coins.
				Assert.InRange(Account.money - soft, 15, 25);
				Assert.Equal(cards + 2, DAO.account_cards.fill().Sum(c => c.amount + 1));
				Assert.True(run.Until(() => Server(run).Money - server == Account.money - soft, 2f));
				// Goes through the loot screens before the store's video button is checked again.
				StoreJobsTests.SeeTheLoot(run);
				Assert.False(Store.transform.Find("ChestHall/VideoButton").GetComponent<Button>().interactable); // the third in ten minutes was the last
				Assert.True(AdVideoManager.isAwardedVideoAvailable("Gift")); // the cap is the placement's
			}, saved: () => Pet.fatigue = 10);
		}
	}
}
