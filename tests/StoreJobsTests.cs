using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace GameTests
{
	// The store's jobs from the house, each from scene 0 for a player past the tutorial: the market, hard
	// currency packs, hard for soft, the day's offers, chests bought, free, match, slot and season chests.
	public class StoreJobsTests
	{
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static T Screen<T>(GUIType t) where T : UIScreenBase { return GM.Get().IsScreenOpen(t) ? (T)GM.Get().GetGUI(t).screen : null; }
		static UIStore Store { get { return Screen<UIStore>(GUIType.STORE); } }
		static GameServer.Account OnServer(GameRun run) { return run.Server.Accounts[Account.id]; }
		static int Stock(int food) { return GameMode_Base.Get().DataManager.inventory.TotalStock(food, Itemtype.FOOD); }

		// As PetManagerJobsTests.ReturningPlayer: a player past the tutorial starts the game again.
		static void ReturningPlayer(System.Action<GameRun> job, int level = 1, int hard = 20, System.Action<GameRun> before = null)
		{
			using (GameRun first = new GameRun())
			{
				first.Server.StartHard = hard;
				first.NewPlayer("Ana");
				Host.Quit();
				foreach (Ccharacters c in DAO.characters.fill())
				{
					c.stage = 2;
					c.level = level;
				}
				Account.tutorial_step = (int)TutorialSteps.Complete;
				DAO.account_progress.getByid("ap_tutorial").value = DAO.tutorial.numtutorials() + 1; // the duel tutorials too
				DAO.saveGame();
				if (before != null)
					before(first);
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(again);
				}
			}
		}

		static bool InStore(GameRun run) { return run.Until(() => Player.getCurrentState() is StateStore && Store != null, 5f); }

		// The player goes to the kitchen and taps its store button: the market.
		static UIMarketShopBox[] Market(GameRun run)
		{
			GameRun.Press(Screen<UITubiInfo>(GUIType.TUBIINFO), "KitchenButton");
			Host.Frame();
			GameRun.Press(Screen<UIKitchen>(GUIType.KITCHEN), "StoreButton");
			Assert.True(InStore(run));
			return Store.GetComponentsInChildren<UIMarketShopBox>(true);
		}

		[Fact]
		public void TheMarketSellsFoodForSoftAndHardCurrency()
		{
			ReturningPlayer(run =>
			{
				UIMarketShopBox[] boxes = Market(run);
				Assert.Equal(new[] { 1, 2, 3, 4 }, boxes.Select(b => b.food.id));
				int had = Stock(1);
				GameRun.Press(boxes[0], "PurchaseButton");
				Assert.Equal(500 - 10, Account.money);
				Assert.Equal(had + 1, Stock(1));
				Assert.True(run.Until(() => OnServer(run).Money == 500 - 10, 5f));
				Assert.Equal(1, OnServer(run).Items[(0, 1)]);

				GameRun.Press(boxes[3], "PurchaseButton");
				GameRun.Press(Screen<UIAlertHardCoin>(GUIType.CONFIRMPURCHASEHARD), "AcceptButton");
				Assert.True(run.Until(() => Stock(4) == 1, 5f));
				Assert.Equal((17, 17), (Account.hmoney, OnServer(run).HMoney));

				Account.hmoney = 2; // too little: the hard currency packs
				GameRun.Press(boxes[3], "PurchaseButton");
				GameRun.Press(Screen<UIAlertHardCoin>(GUIType.CONFIRMPURCHASEHARD), "AcceptButton");
				Assert.Equal((StoreType.InApps, StoreIAPsType.Hard), (UIStore.desiredStore, UIStore.desiredIAP));
				Assert.Equal(1, Stock(4));
			}, level: 3);
		}

		[Fact]
		public void TheMarketRefusesAFullStackAFullFridgeTooLittleCurrencyAndLockedShops()
		{
			ReturningPlayer(run =>
			{
				PlayerInventory inventory = GameMode_Base.Get().DataManager.inventory;
				UIMarketShopBox[] boxes = Market(run);
				Assert.True(boxes[2].transform.Find("lockedPanel").gameObject.activeSelf); // the fruit shop opens at level 3
				Assert.False(boxes[3].transform.Find("PurchaseButton").GetComponent<UnityEngine.UI.Button>().interactable);
				Assert.False(boxes[0].transform.Find("lockedPanel").gameObject.activeSelf);

				inventory.addItem(1, Itemtype.FOOD, 10 - Stock(1));
				GameRun.Press(boxes[0], "PurchaseButton"); // a full stack (gb_inventory_acum)
				Assert.Equal(500, Account.money);
				Assert.True(Screen<UIAlertText>(GUIType.ALERTTEXT).gameObject.activeSelf);

				Account.money = 5;
				GameRun.Press(boxes[1], "PurchaseButton");
				Assert.Equal((StoreType.InApps, StoreIAPsType.Soft), (UIStore.desiredStore, UIStore.desiredIAP));

				Account.money = 500;
				GameRun.Press(Screen<UIAlertText>(GUIType.ALERTTEXT), "AcceptButton");
				GameRun.Press(Store, "CloseButton"); // back to the market
				boxes = Market(run);
				for (int food = 101; food <= 110; food++)
					inventory.addItem(food, Itemtype.FOOD, 1);
				GameRun.Press(boxes[1], "PurchaseButton"); // ten foods fill the fridge
				Assert.True(GM.Get().IsScreenOpen(GUIType.ALERTTEXT));
				run.Until(() => false, 1f);
				Assert.Equal((500, 20, 0, 0), (Account.money, Account.hmoney, Stock(2), Stock(4)));
				Assert.Equal((500, 20), (OnServer(run).Money, OnServer(run).HMoney));
			});
		}

		static List<string> Log()
		{
			List<string> log = new List<string>();
			Application.logMessageReceived += (text, trace, type) => log.Add(text);
			return log;
		}

		// The HUD's hard currency button, then the first hard currency pack.
		static void BuyHardPack(GameRun run)
		{
			GameRun.Press(Screen<HUD>(GUIType.HUD), "HardCoinButton");
			Assert.True(InStore(run));
			Assert.Equal(StoreIAPsType.Hard, UIStore.desiredIAP);
			GameRun.Press(Store.GetComponentsInChildren<UIStorePageCoinsBox>(true).First(b => b.id == 4), "BuyButton");
		}

		[Fact]
		public void BillingIsUnavailableSoHardCurrencyPacksAndRestoringPurchasesEndInTheFailurePath()
		{
			ReturningPlayer(run =>
			{
				List<string> log = Log();
				BuyHardPack(run);
				Purchaser.instance.RestorePurchases(); // what the settings' recovery button calls
				run.Until(() => false, 1f);
				Assert.Contains("Billing disabled!", log);
				Assert.Contains("Callback: '_hard_pack_1' purchase failed", log);
				Assert.Contains("RestorePurchases FAIL. Not initialized.", log);
				Assert.Equal((20, 20), (Account.hmoney, OnServer(run).HMoney));
			});
		}

		[Fact]
		public void APurchaseApprovedByTheTestGoesToTheServerWhichRefusesTheReceipt()
		{
			try
			{
				ReturningPlayer(run =>
				{
					List<string> log = Log();
					BuyHardPack(run);
					Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.ALERTTEXT), 5f)); // the code's answer to a refused call
					Assert.Contains("Callback: '_hard_pack_1' 'test-1' purchased", log);
					Assert.Equal((20, 20), (Account.hmoney, OnServer(run).HMoney));
				}, before: first => UnityPurchasing.TestApprovePurchases = true);
			}
			finally
			{
				// A new process has no billing: the purchaser's static store goes with the approval.
				UnityPurchasing.TestApprovePurchases = false;
				foreach (string f in new[] { "m_StoreController", "m_StoreExtensionProvider" })
					typeof(Purchaser).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			}
		}

		[Fact]
		public void HardCurrencyBuysSoftCoinsAsTheServerAnswersAndTooLittleIsRefused()
		{
			ReturningPlayer(run =>
			{
				GameRun.Press(Screen<HUD>(GUIType.HUD), "SoftCoinButton");
				Assert.True(InStore(run));
				UIStorePageCoinsBox pack = Store.GetComponentsInChildren<UIStorePageCoinsBox>(true).First(b => b.id == 1);
				GameRun.Press(pack, "BuyButton");
				GameRun.Press(Screen<UIStoreAlertSoftCoin>(GUIType.IAPSSTOREALERTSOFT), "SuccessButton");
				Assert.True(run.Until(() => Account.money == 500 + 1000, 5f)); // inappstore_items 1: 1000 soft for 10 hard
				Assert.Equal((10, 1500, 10), (Account.hmoney, OnServer(run).Money, OnServer(run).HMoney));
				Assert.Equal("1,500", Screen<HUD>(GUIType.HUD).transform.Find("softCoinText").GetComponent<TMPro.TextMeshProUGUI>().text);

				Account.hmoney = 9;
				GameRun.Press(pack, "BuyButton");
				GameRun.Press(Screen<UIStoreAlertSoftCoin>(GUIType.IAPSSTOREALERTSOFT), "SuccessButton");
				run.Until(() => false, 1f);
				Assert.Equal(StoreIAPsType.Hard, UIStore.desiredIAP);
				Assert.Equal((1500, 9, 10), (Account.money, Account.hmoney, OnServer(run).HMoney));
			});
		}

		// Copies owned of each card (account_cards keeps one copy fewer than were won).
		static int Cards() { return DAO.account_cards.fill().Sum(c => c.amount + 1); }
		static int Material(int id) { return GameMode_Base.Get().DataManager.inventory.TotalStock(id, Itemtype.MATERIAL); }

		// The loot screen as the player sees it through: the chest's intro opens it and its clips bring out each reward;
		// a tap anywhere moves on to the next (or hurries the one still coming out), the tap after the last shows the
		// recap, whose close button the player presses once it is enabled. Returns the recap's count of rewards.
		internal static int SeeTheLoot(GameRun run)
		{
			UIChestLoot loot = Screen<UIChestLoot>(GUIType.CHESTLOOT);
			UIChestLootRecap recap = loot.GetComponent<UIChestLootRecap>();
			for (int taps = 0; !run.Until(() => recap.closeButton.interactable, 2f); taps++)
			{
				Assert.True(taps < 20, "the recap is shown");
				GameRun.Press(loot, "TapArea");
			}
			Assert.True(recap.parent.childCount > 0 && recap.parent.Cast<Transform>().All(box => box.gameObject.activeSelf));
			int rewards = recap.parent.childCount;
			run.Until(() => false, 1f);
			GameRun.Press(loot, "RecapCloseButton");
			Assert.False(GM.Get().IsScreenOpen(GUIType.CHESTLOOT));
			return rewards;
		}

		[Fact]
		public void AChestBoughtInTheStoreGivesTheLootTheServerRolls()
		{
			ReturningPlayer(run =>
			{
				int cards = Cards();
				GameRun.Press(Screen<UIHome>(GUIType.HOME), "HardCoinButton"); // the home's store button: the offers page
				Assert.True(InStore(run));
				GameRun.Press(Store.GetComponentsInChildren<UIStorePageChestBox>(true).First(b => b.id == 5), "BuyButton");
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "SuccessButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));

				// chest_loot of chest 7: 3 hard, 80-120 soft, 2 of the common chest material, 3 common cards
				Assert.Equal((200 - 40 + 3, 200 - 40 + 3), (Account.hmoney, OnServer(run).HMoney));
				Assert.Equal(OnServer(run).Money, Account.money);
				Assert.InRange(Account.money, 500 + 80, 500 + 120);
				Assert.Equal((2, 2), (Material(1), OnServer(run).Items[(1, 1)]));
				Assert.Equal(cards + 3, Cards());
				Assert.InRange(SeeTheLoot(run), 3 + 1, 3 + 3); // soft, hard, the material and each card won
				Assert.True(Store.gameObject.activeSelf);
			}, hard: 200);
		}

		static UIStoreSalesBox Offer(int box) { return Store.GetComponentsInChildren<UIStoreSalesBox>(true).First(b => b.id_box == box); }

		[Fact]
		public void TheDaysOffersAreDrawnChargedAndAddedAndTheReminderLeadsToThem()
		{
			ReturningPlayer(run =>
			{
				int cards = Cards();
				GameRun.Press(Screen<UIHome>(GUIType.HOME), "HardCoinButton"); // the home's store button: the offers page
				Assert.True(InStore(run));
				Assert.True(run.Until(() => DAO.offers.getByid(1) != null && Offer(0).gameObject.activeSelf, 5f));
				Coffers day = DAO.offers.getByid(1);
				Assert.Equal(((long)OnServer(run).Offer["slot1_card_id"], 100, 2), (day.slot1_card_id, day.slot1_soft, day.slot1_amount)); // daily_offer_cycle 1

				GameRun.Press(Offer(0), "ConfirmButton");
				GameRun.Press(Screen<UIStoreAlertSale>(GUIType.STOREALERTSALE), "SuccessButton");
				Assert.True(run.Until(() => Cards() == cards + 2, 5f));
				Assert.Equal((400, 400), (Account.money, OnServer(run).Money));
				Assert.Equal(1, DAO.offers.getByid(1).slot1_comprada);
				Assert.True(Offer(0).purchasedGo.activeSelf);

				GameRun.Press(Offer(2), "ConfirmButton"); // slot 3 is free: taken at once
				Assert.True(run.Until(() => Cards() == cards + 3, 5f));
				GameRun.Press(Offer(3), "ConfirmButton"); // slot 4: 3 of a common material for 50 soft
				GameRun.Press(Screen<UIStoreAlertSale>(GUIType.STOREALERTSALE), "SuccessButton");
				Assert.True(run.Until(() => Account.money == 350, 5f));
				Assert.Equal((350, 3), (OnServer(run).Money, OnServer(run).Items[(1, (int)day.slot4_material_id)]));
				Assert.Equal(3, Material(day.slot4_material_id));

				Account.hmoney = 4;
				GameRun.Press(Offer(1), "ConfirmButton"); // slot 2 costs 5 hard
				Assert.Equal(StoreIAPsType.Hard, UIStore.desiredIAP);
				Assert.False(GM.Get().IsScreenOpen(GUIType.STOREALERTSALE));

				StateIdle.showOffersPopup = true; // GameMode_GUIManager.UpdateOfferPopup sets it once a day
				GameRun.Press(Store, "CloseButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.OFFERALERT), 5f));
				GameRun.Press(Screen<UIAlertSales>(GUIType.OFFERALERT), "OffersButton");
				Assert.True(InStore(run));
				Assert.Equal((StoreType.InApps, StoreIAPsType.Offers), (UIStore.desiredStore, UIStore.desiredIAP));
			});
		}
		// The kitchen's market, then the chest hall's tab (open once the market has been seen).
		static UIChestHall Hall(GameRun run)
		{
			Market(run);
			GameRun.Press(Store, "Tabs/ChestHallTab");
			return Store.uiChestHall;
		}

		static GameServer.Chest ServerChest(GameRun run, int type) { return OnServer(run).Chests.First(c => c.Type == type); }
		static Cchests Chest(int type) { return DAO.chests.fillChests(Account.id).FirstOrDefault(c => c.type == type); }

		[Fact]
		public void TheFreeChestAndTheMatchChestOpenWhenReadyAndStartAgain()
		{
			ReturningPlayer(run =>
			{
				UIChestHall hall = Hall(run);
				UIChestHallChestFree free = hall.GetComponentInChildren<UIChestHallChestFree>();
				Assert.True(run.Until(() => free.transform.Find("ClaimButton").gameObject.activeSelf, 5f)); // ready since the account began
				GameMode_Base.Get().DataManager.inventory.addItem(1, Itemtype.MATERIAL, 10); // a full stack: the material won is sold
				int cards = Cards(), money = Account.money;
				GameRun.Press(free, "ClaimButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));
				Assert.Equal((10, 2), (Material(1), Cards() - cards)); // chest_loot 1: 15-25 soft, 1 common material (sold for 5), 2 cards
				Assert.InRange(Account.money - money, 15 + 5, 25 + 5);
				Assert.True(run.Until(() => OnServer(run).Money == Account.money && !OnServer(run).Items.ContainsKey((1, 1)), 10f));
				Assert.Equal((int)TubiEnums.ChestState.ChestWaitingTime, Chest(1).state);
				Assert.InRange(ServerChest(run, 1).EndOpenTime - Chest(1).endopentime, -2, 2); // again in chest_items 1's 4 hours
				SeeTheLoot(run);
				Assert.False(free.transform.Find("ClaimButton").gameObject.activeSelf); // not before its time

				UIChestHallChestMatch match = hall.GetComponentInChildren<UIChestHallChestMatch>();
				GameRun.Press(match, "OpenPanel"); // six victories came with the chest sync
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));
				Assert.Equal((0, 0), (Chest(2).numvictories, ServerChest(run, 2).NumVictories));
				Assert.Equal(cards + 4, Cards());
			}, before: first => ServerChest(first, 2).NumVictories = 6);
		}

		[Fact]
		public void SlotChestsOpenOneAtATimeOnTheirTimerOrForHardCurrency()
		{
			ReturningPlayer(run =>
			{
				UIChestHallChestBox[] slots = Hall(run).GetComponentsInChildren<UIChestHallChestBox>();
				GameRun.Press(slots[0], "ChestPanel/ClaimButton");
				UIStoreAlertChest alert = Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST);
				GameRun.Press(alert, "StartOpeningButton");
				Assert.True(run.Until(() => DAO.chests.getByid(100).state == (int)TubiEnums.ChestState.ChestOpening, 5f));
				Assert.Equal(3, ServerChest(run, 3).State);
				Assert.True(slots[0].transform.Find("BuyPanel").gameObject.activeSelf);

				GameRun.Press(slots[1], "ChestPanel/ClaimButton"); // a second chest: only for hard currency while the first opens
				Assert.True(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST).isUnlockChest);
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "CloseButton");

				Assert.False(slots[0].transform.Find("OpenPanel").gameObject.activeSelf); // not before its time

				GameRun.Press(slots[0], "BuyPanel/BuyButton");
				int cost = DB.DAO.chests.getChestUnlockCost(DAO.chests.getByid(100)); // the time left's share of chest_items 3's 5 hard
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "SuccessButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));
				Assert.Equal((20 - cost, 20 - cost), (Account.hmoney, OnServer(run).HMoney));
				Assert.Null(DAO.chests.getByid(100));
				Assert.DoesNotContain(OnServer(run).Chests, c => c.Id == 100);
				SeeTheLoot(run);

				GameRun.Press(slots.First(b => b.chest != null && b.chest.id == 101), "ChestPanel/ClaimButton"); // now the other one may open
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "StartOpeningButton");
				Assert.True(run.Until(() => ServerChest(run, 3).State == 3, 5f));

				Host.Quit(); // the player comes back when chest_items 3's hour is over
				run.Server.TimeShift += 3600;
				using (GameRun later = new GameRun(run.Data, run.Server))
				{
					later.Start();
					Assert.True(later.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					UIChestHallChestBox box = Hall(later).GetComponentsInChildren<UIChestHallChestBox>().First(b => b.chest != null && b.chest.id == 101);
					Assert.True(later.Until(() => box.transform.Find("OpenPanel").gameObject.activeSelf, 5f));
					GameRun.Press(box, "OpenPanel");
					Assert.True(later.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));
					Assert.Empty(OnServer(later).Chests.Where(c => c.Type == 3));
				}
			}, before: first =>
			{
				OnServer(first).Chests.Add(new GameServer.Chest { Id = 100, Type = 3, State = 2, Level = 1, ChestCicleId = 1 }); // as a duel gives them
				OnServer(first).Chests.Add(new GameServer.Chest { Id = 101, Type = 3, State = 2, Level = 1, ChestCicleId = 1 });
			});
		}

		[Fact]
		public void ASeasonChestReportedAtLogInIsOfferedOnceInTheHouseAndOpened()
		{
			ReturningPlayer(run =>
			{
				UISeasonReward reward = Screen<UISeasonReward>(GUIType.SEASONREWARD);
				Assert.True(reward.gameObject.activeSelf);
				Assert.Equal("150", reward.fansText.text);
				int cards = Cards();
				GameRun.Press(reward, "SuccessButton");
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.CHESTLOOT), 5f));
				Assert.Equal((OnServer(run).Money, cards + 2), (Account.money, Cards())); // chest_loot of chest 12
				Assert.InRange(Account.money, 500 + 150, 500 + 250);
				Assert.Equal(0, OnServer(run).SeasonChest);
				SeeTheLoot(run);

				Host.Quit();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					Assert.False(GM.Get().IsScreenOpen(GUIType.SEASONREWARD));
				}
			}, before: first =>
			{
				OnServer(first).SeasonChest = (int)ChestType.Competition1; // the season ended
				OnServer(first).LastEloSeason = 150;
			});
		}
	}
}
