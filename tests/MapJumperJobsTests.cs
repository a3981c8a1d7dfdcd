using System;
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// The city map, its grind points and material spots, the jumper minigame and the rewarded videos, each from
	// scene 0 for a player past the tutorial.
	public class MapJumperJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }
		static GameServer.Account Server(GameRun run) { return run.Server.Accounts[Account.id]; }
		static long Now { get { return ServerController._instance.GetTime(); } }

		// A tap: only on a shown, interactable button.
		static void Tap(Button b)
		{
			if (b.gameObject.activeInHierarchy && b.interactable)
				b.onClick.Invoke();
		}

		// A player whose pets (the first, plus `pets` - 1 more) have hatched, at `level`, past the tutorial, starts the
		// game again (`saved` changes the saved tables first); then the job, in the house.
		static void ReturningPlayer(Action<GameRun> job, int level = 1, int pets = 1, Action saved = null)
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				for (int i = 1; i < pets; i++)
					DAO.characters.createNewCharacter(3, i + 1);
				Host.Quit();
				foreach (Ccharacters c in DAO.characters.fill())
				{
					c.stage = 2;
					c.level = level;
				}
				Account.tutorial_step = (int)TutorialSteps.Complete;
				saved?.Invoke();
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && Player.getCurrentState() is StateIdle && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(again);
				}
			}
		}

		static UIHome Home { get { return (UIHome)Screen(GUIType.HOME); } }

		static UIMap OpenMap(GameRun run)
		{
			Home.OnButtonMap();
			Assert.True(run.Until(() => Screen(GUIType.MAP) != null, 2f));
			return (UIMap)Screen(GUIType.MAP);
		}

		static T Building<T>(UIMap map, string name) where T : UIMapButton { return map.transform.Find(name).GetComponent<T>(); }

		static bool Shown(UIMap map, string name) { return map.transform.Find(name).gameObject.activeSelf; }
		static void TapBuilding(UIMap map, string name) { Tap(map.transform.Find(name).GetComponent<Button>()); }

		[Fact]
		public void TheMapShowsTheBuildingsOfThePetsLevelAndItsHousesGoHomeOrAdoptAPet()
		{
			ReturningPlayer(run =>
			{
				UIMap map = OpenMap(run);
				Assert.IsType<StateMap>(Player.getCurrentState());
				Assert.False(GM.Get().IsScreenOpen(GUIType.HOME));
				Assert.True(Shown(map, "ShopBaby") && Shown(map, "ShopFruit") && Shown(map, "ShopCandy") && Shown(map, "House02"));
				Assert.False(Shown(map, "House03")); // level 10
				Assert.Equal((int)BuildingMapStateEnum.SEEN, DAO.account_map.getByid((int)MapBuildingType.Map_Local_house_02).viewed);
				Assert.Null(DAO.account_map.getByid((int)MapBuildingType.Map_Local_house_03));

				TapBuilding(map, "House01"); // the pet's own house: back home
				Assert.IsType<StateIdle>(Player.getCurrentState());
				Assert.False(GM.Get().IsScreenOpen(GUIType.MAP));
				Assert.True(GM.Get().IsScreenOpen(GUIType.HOME));

				TapBuilding(OpenMap(run), "House02"); // empty: a pet is adopted there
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
				map.CloseScreen();
				run.Until(() => false, 0.1f);
				while (Pet.level < 5)
					DAO.characters.addXP(Pet, 100);
				Assert.Equal(0, DAO.account_map.getByid((int)MapBuildingType.Map_Local_house_02).viewed); // new

				map = OpenMap(run);
				Assert.True(Shown(map, "ShopCandy") && Shown(map, "House02"));
				Assert.Equal((int)BuildingMapStateEnum.SEEN, DAO.account_map.getByid((int)MapBuildingType.Map_Local_house_02).viewed);
				TapBuilding(map, "House02");
				Assert.True(run.Until(() => Pet.id == second.id && Player.getCurrentState() is StateIdle, 5f));
				Assert.False(GM.Get().IsScreenOpen(GUIType.MAP));

				TapBuilding(OpenMap(run), "ShopCandy");
				Assert.True(run.Until(() => Player.getCurrentState() is StateStore, 2f)); // the store's own screen is not described yet
				Assert.Equal(StoreType.Market, UIStore.desiredStore);
				Assert.Equal(MarketType.Candy, UIStore.desiredMarket);
			}, level: 4, pets: 2);
		}

		static int Materials(int id) { return DAO.account_material_inventory.fill().Where(m => m.item_id == id).Sum(m => m.amount); }
		static int ServerMaterials(GameRun run, int id) { int n; Server(run).Items.TryGetValue((1, id), out n); return n; }

		[Fact]
		public void AGrindPointHandsOutItsBatchOneTapAtATimeThenWaitsItsCooldown()
		{
			ReturningPlayer(run =>
			{
				UIMapGrindPoint point = Building<UIMapGrindPoint>(OpenMap(run), "Grind01");
				Button button = point.GetComponent<Button>();
				Assert.True(button.interactable);
				int soft = Account.money, hard = Account.hmoney;
				Tap(button);
				Cchests_asigned_loot[] batch = DAO.chests_asigned_loot.fill().Where(l => l.id_grind_point == 24).ToArray();
				Assert.Equal(1, DAO.account_map.getByid(24).items_grinded);
				Assert.Contains(batch, l => l.item == 1);
				Assert.Contains(batch, l => l.item == 2);
				Assert.Contains(batch, l => l.item == 3);
				for (int taps = 1; taps < batch.Length; taps++)
				{
					run.Until(() => false, 0.3f);
					Assert.True(button.interactable);
					Tap(button);
				}
				Assert.False(button.interactable);
				Assert.Empty(DAO.chests_asigned_loot.fill().Where(l => l.id_grind_point == 24));
				Assert.Equal(0, DAO.account_map.getByid(24).items_grinded);
				Assert.InRange(DAO.account_map.getByid(24).last_time_open, Now - 2, Now);
				Assert.Equal(soft + batch.Where(l => l.item == 1).Sum(l => l.amount), Account.money);
				Assert.Equal(hard + batch.Where(l => l.item == 2).Sum(l => l.amount), Account.hmoney);
				foreach (int id in batch.Where(l => l.item == 3).Select(l => l.item_id).Distinct())
					Assert.Equal(batch.Count(l => l.item == 3 && l.item_id == id), Materials(id));
				Assert.True(run.Until(() => Server(run).HMoney == Account.hmoney, 2f));
				Assert.Equal(Account.money, Server(run).Money);
				foreach (int id in batch.Where(l => l.item == 3).Select(l => l.item_id))
					Assert.Equal(Materials(id), ServerMaterials(run, id));

				Tap(button); // on cooldown: a tap does nothing
				Assert.Equal(0, DAO.account_map.getByid(24).items_grinded);
				DAO.account_map.getByid(24).last_time_open -= 3600; // an hour later
				run.Until(() => false, 0.1f);
				Assert.True(button.interactable);
			});
		}

		static UIMapGrindMaterial Spot(UIMap map, int id) { return map.transform.Find("Material" + id).GetComponent<UIMapGrindMaterial>(); }
		static bool SpotShown(UIMap map, int id) { return Spot(map, id).img_material.gameObject.activeSelf; }

		[Fact]
		public void OneRandomMaterialWaitsOnTheMapAndThenTheNextAfterItsCooldown()
		{
			ReturningPlayer(run =>
			{
				UIMap map = OpenMap(run);
				Cmap_random_materials first = DAO.map_random_materials.getByid(1);
				Assert.True(SpotShown(map, 1));
				Assert.False(SpotShown(map, 2) || SpotShown(map, 3));
				Assert.InRange(DAO.map_random_materials.getByid(2).last_time_open, Now + 5 * 60 - 2, Now + 10 * 60);
				int material = first.material_id, have = Materials(material);
				Assert.NotEqual(0, material);

				Spot(map, 1).OnClickButton();
				int got = Materials(material) - have;
				Assert.InRange(got, 1, 3); // 1 to gb_map_quantity
				Assert.Equal(0, first.material_id);
				Assert.InRange(first.last_time_open, Now + 5 * 60 - 2, Now + 10 * 60);
				Assert.True(run.Until(() => ServerMaterials(run, material) == got, 2f)); // GrindItem
				Assert.True(run.Until(() => !SpotShown(map, 1), 2f));

				map.CloseScreen();
				run.Until(() => false, 0.1f);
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
				Button button = Building<UIMapGrindPoint>(map, "Grind01").GetComponent<Button>();
				Tap(button);
				Cchests_asigned_loot[] batch = DAO.chests_asigned_loot.fill().Where(l => l.id_grind_point == 24).ToArray();
				while (button.interactable)
				{
					run.Until(() => false, 0.3f);
					Tap(button);
				}
				int sold = batch.Where(l => l.item == 3).Sum(l => GameMode_Base.Get().DataManager.inventory.getPrice(l.item_id, Itemtype.MATERIAL));
				Assert.True(sold > 0);
				Assert.Equal(soft + batch.Where(l => l.item == 1).Sum(l => l.amount) + sold, Account.money);
				Assert.All(DAO.material_items.fill(), m => Assert.Equal(10, Materials(m.id)));
				Assert.True(run.Until(() => Server(run).Money == Account.money, 2f));

				int material = DAO.map_random_materials.getByid(1).material_id;
				Spot(map, 1).OnClickButton();
				Assert.Equal(LocaleManager.getLiteral("_ui_alert_desc_not_enough_inventory"), Screen(GUIType.ALERTTEXT).transform.Find("messageText").GetComponent<TMPro.TextMeshProUGUI>().text);
				Assert.Equal(material, DAO.map_random_materials.getByid(1).material_id);
				Assert.True(SpotShown(map, 1));
				Assert.Equal(10, Materials(material));
			});
		}
	}
}
