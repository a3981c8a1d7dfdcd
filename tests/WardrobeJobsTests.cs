/*
 * Runs the wardrobe, decoration, inventory and visit screens through button presses in a running
 * game, and checks both the local DAO rows and the fake server's account. Each test calls Player,
 * which creates and saves a player in one GameRun, then starts a second GameRun on the same data
 * and server and hands it to the job once the house and HOME menu are up. The static accessors
 * reach the live singletons on every call, so they are only meaningful while a run is active. Jobs
 * press buttons by hierarchy path, wait with run.Until, and often end with AtQuit, which quits and
 * polls the server until the save at quit has delivered the queued actions.
 */
using System;
using System.Linq;
using System.Threading;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;
using static TubiEnums.GUIType;
using Object = UnityEngine.Object;

namespace GameTests
{
	// The wardrobe, room decoration, inventory and visit jobs, each from scene 0 for a player past the tutorial.
	public class WardrobeJobsTests
	{
		/// <summary>
		/// Each accessor is a property re-evaluated on every call, so it follows the current run
		/// rather than holding an object from an earlier one.
		/// </summary>
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static BaseState State { get { return GameMode_Base.Get().Player.getCurrentState(); } }
		static CharacterCustomizer Pawn { get { return GameMode_Base.Get().SpawnerManager.Pawn.charCustom; } }
		static PlayerInventory Inventory { get { return GameMode_Base.Get().DataManager.inventory; } }
		static UIHome Home { get { return (UIHome)Screen(HOME); } }
		/// <summary>
		/// The screen component of the GUI registered for the type; Find, Text and Page all resolve
		/// paths under it.
		/// </summary>
		static UIScreenBase Screen(GUIType t) { return GM.Get().GetGUI(t).screen; }
		static Transform Find(GUIType t, string path) { return Screen(t).transform.Find(path); }
		static string Text(GUIType t, string path) { return Find(t, path).GetComponent<TMPro.TextMeshProUGUI>().text; }
		/// <summary>
		/// Page i is the i-th entry of the HorizontalScrollSnap under "Items", so page indexes
		/// follow the snap's ChildObjects order, not the sibling order.
		/// </summary>
		static Transform Page(GUIType t, int i) { return Find(t, "Items").GetComponent<HorizontalScrollSnap>().ChildObjects[i].transform; }
		/// <summary>
		/// Searches nested children by name under the parent, for buttons such as the locked
		/// inventory slots that have no fixed path.
		/// </summary>
		static Transform Deep(GUIType t, string parent, string name) { return TutorialSectionsManager.FindDeepChild(Find(t, parent), name); }
		/// <summary>
		/// Tests read a null row as the item not being owned, as after a preview that was never
		/// bought.
		/// </summary>
		static Ccharacter_dress Dress(int item) { return DAO.character_dress.fillDressByItemId(Pet.id, item); }
		static Ccharacter_deco Deco(int item) { return DAO.character_deco.getByitem_idAndChar_id(item, Pet.id); }
		/// <summary>
		/// The first child under the family's anchor is the prop currently placed; tests compare
		/// its name by prefix.
		/// </summary>
		static string Placed(DecoFamily f) { return Anchor(f).GetChild(0).name; }
		static Transform Anchor(DecoFamily f) { return Module_Decorations.Instance.getDecorationAnchor(f).transform; }
		/// <summary>
		/// The server keys accounts by the local account id.
		/// </summary>
		static GameServer.Account Server(GameRun run) { return run.Server.Accounts[Account.id]; }
		/// <summary>
		/// Confirms the hard-currency dialog; every hard-coin purchase below is followed by it.
		/// </summary>
		static void Accept() { GameRun.Press(Screen(CONFIRMPURCHASEHARD), "AcceptButton"); }

		// A player whose pet has hatched, past the house tutorial (and, unless `tutorials`, the section tutorials),
		// starts the game again; then the job, in the house with the menu shown.
		static void Player(Action<GameRun> job, int hard = 20, bool tutorials = false, Action saved = null)
		{
			// The second run reuses first.Data and first.Server, so the job sees a returning
			// player restarting the game rather than a fresh install.
			using (GameRun first = new GameRun())
			{
				// The server gives a new account this many hard coins; the tests' hmoney
				// arithmetic starts from it (20 by default, 40 in the hard-currency test).
				first.Server.StartHard = hard;
				first.NewPlayer("Ana");
				// The edits below are made after quitting and reach the second run only through
				// DAO.saveGame.
				Host.Quit();
				(Pet.stage, Pet.level) = (3, 5); // a kid (gb_evolve_2; the stage follows the level at start): HOME's dress button is off for a baby
				Account.tutorial_step = (int)TutorialSteps.Complete;
				// Marking the three section entries as 1 keeps the tutorial overlay off these
				// screens; only the tutorial test passes true.
				if (!tutorials)
					foreach (accountConfigEntries e in new[] { accountConfigEntries.TutorialSectionWardrobe, accountConfigEntries.TutorialSectionDecoration, accountConfigEntries.TutorialSectionInventory })
						DAO.account_config.setConfigEntry(e, 1);
				// Runs after the standard edits and before the save, so a test can shape the
				// stored rows the next start will load.
				if (saved != null)
					saved();
				DAO.saveGame();
				using (GameRun run = new GameRun(first.Data, first.Server))
				{
					run.Start();
					// Until with no timeout argument; the assertion fails the test if the house
					// and menu never come up.
					Assert.True(run.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(HOME)));
					job(run);
				}
			}
		}

		// The player quits: the save sent at quit takes the queued actions to the server.
		static void AtQuit(GameRun run, Func<GameServer.Account, bool> served)
		{
			// The server account is looked up while the run is still live, before Host.Quit.
			GameServer.Account a = Server(run);
			Host.Quit();
			// The predicate runs under the lock on run.Server, the same lock Other takes when
			// writing accounts; the wait gives up after 5000 ms.
			Assert.True(SpinWait.SpinUntil(() => { lock (run.Server) return served(a); }, 5000));
		}

		static void OpenWardrobe(GameRun run)
		{
			GameRun.Press(Home, "DressButton");
			GameRun.Press(Screen(WARDROPE), "ShirtButton");
			// The predicate never holds, so this just runs half a second of frames for the screen
			// to settle; the same pattern appears below as a fixed wait.
			run.Until(() => false, 0.5f);
		}

		[Fact]
		public void ThePetIsDressedInABoughtItemTheOldOneComesOffAndLeavingEndsThePreview()
		{
			Player(run =>
			{
				OpenWardrobe(run);
				Assert.IsType<StateWardrope>(State);
				Assert.Equal(5, Pawn.id_dress_torso); // the first page, the hoodie, is tried on
				GameRun.Press(Page(WARDROPE, 0), "PurchasePanel/SoftButton");
				// 500 starting coins less the hoodie's 50.
				Assert.Equal(500 - 50, Account.money);
				Assert.Equal(1, Dress(5).equiped);
				Assert.Equal(0, Dress(1).equiped); // the default shirt came off
				GameRun.Press(Page(WARDROPE, 0), "ItemButton"); // a second tap on the worn item does nothing
				Assert.Equal(1, Dress(5).equiped);
				GameRun.Press(Page(WARDROPE, 1), "ItemButton"); // scrolls to the jacket and tries it on
				Assert.Equal(6, Pawn.id_dress_torso);
				GameRun.Press(Screen(WARDROPE), "CloseButton");
				// Closing ends the preview: the pawn goes back to the worn hoodie, and the jacket
				// that was only tried on has no row.
				Assert.True(run.Until(() => State is StateIdle, 2f));
				Assert.Equal(5, Pawn.id_dress_torso);
				Assert.Null(Dress(6));
				// Only the hoodie is stored as dress on the server, and the money there matches
				// the local 450.
				AtQuit(run, a => a.Characters[0].Dress.SequenceEqual(new[] { 5 }) && a.Money == 450); // BuyItem, Equip
			});
		}

		[Fact]
		public void HardCurrencyBuysClothesAndUnlocksThemAboveThePetsLevel()
		{
			Player(run =>
			{
				OpenWardrobe(run);
				GameRun.Press(Page(WARDROPE, 1), "ItemButton");
				GameRun.Press(Page(WARDROPE, 1), "PurchasePanel/HardButton");
				Accept();
				// 40 starting hard coins less 5 for the jacket.
				Assert.True(run.Until(() => Account.hmoney == 40 - 5, 5f));
				Assert.Equal(35, Server(run).HMoney);
				Assert.Equal(1, Dress(6).equiped);

				GameRun.Press(Page(WARDROPE, 2), "ItemButton"); // the tuxedo: level 10, the pet is at 5
				GameRun.Press(Page(WARDROPE, 2), "UnlockPanel/UnlockButton");
				GameRun.Press(Screen(CONFIRMPURCHASEHARDUNLOCK), "AcceptButton");
				// For the tuxedo: 3 + 20 = 23, leaving 35 − 23 = 12.
				int price = 300 / 100 + 10 * 2; // money / gb_soft_to_hard + level * gb_early_unlock
				Assert.True(run.Until(() => Account.hmoney == 35 - price, 5f));
				Assert.Equal(35 - price, Server(run).HMoney);
				// Unlocking also puts the tuxedo on and takes the jacket off.
				Assert.Equal(1, Dress(7).equiped);
				Assert.Equal(0, Dress(6).equiped);
				Assert.Equal(7, Pawn.id_dress_torso);
			}, hard: 40);
		}

		[Fact]
		public void WithTooLittleMoneyClothesAreNotBoughtAndTheStoreOpens()
		{
			Player(run =>
			{
				// 30 is below the hoodie's 50.
				Account.money = 30;
				OpenWardrobe(run);
				GameRun.Press(Page(WARDROPE, 0), "PurchasePanel/SoftButton");
				// A failed buy opens the store instead of buying, and leaves the coins untouched.
				Assert.True(run.Until(() => State is StateStore, 5f));
				Assert.Null(Dress(5));
				Assert.Equal(30, Account.money);
				GameRun.Press(Screen(STORE), "CloseButton"); // back to the house
				Assert.True(run.Until(() => State is StateIdle, 5f));

				OpenWardrobe(run);
				GameRun.Press(Page(WARDROPE, 2), "ItemButton");
				GameRun.Press(Page(WARDROPE, 2), "UnlockPanel/UnlockButton");
				GameRun.Press(Screen(CONFIRMPURCHASEHARDUNLOCK), "AcceptButton"); // 23 of 20 hard coins
				Assert.True(run.Until(() => State is StateStore, 5f));
				Assert.Null(Dress(7));
				// The 23-coin unlock fails and the 20 hard coins stay.
				Assert.Equal(20, Account.hmoney);
			});
		}

		static void OpenDeco(GameRun run, string family)
		{
			GameRun.Press(Home, "DecoButton");
			// The family's button sits under PlayroomPanel in the room design screen.
			GameRun.Press(Screen(ROOMDESIGN), "PlayroomPanel/" + family);
			run.Until(() => false, 0.5f);
		}

		[Fact]
		public void ABoughtDecoIsPlacedInTheRoomAndRaisesTheXpBonus()
		{
			Player(run =>
			{
				OpenDeco(run, "PosterButton");
				Assert.IsType<StateModRoom>(State);
				// The pawn is hidden while the room is being decorated.
				Assert.False(Pawn.gameObject.activeSelf);
				GameRun.Press(Page(ROOMDESIGN, 1), "button_playroom_poster_2"); // tried in the room
				Assert.StartsWith("Prop_playroom_poster_2", Placed(DecoFamily.playroom_poster));
				GameRun.Press(Page(ROOMDESIGN, 1), "PurchasePanel/PurchaseButton");
				Assert.Equal(500 - 50, Account.money);
				// Item 48 is the poster on page 1, and item 3 is the default poster it replaces.
				Assert.Equal(1, Deco(48).equiped);
				Assert.Equal(0, Deco(3).equiped); // the default poster
				// One bought decoration gives a bonus of 1, and the screen shows it as "+1 %".
				Assert.Equal(1, Pet.xp_bonus);
				Assert.Equal("+1 %", ((UIRoomDesign)Screen(ROOMDESIGN)).TotalBonusXPText.text);
				GameRun.Press(Screen(ROOMDESIGN), "CloseButton");
				Assert.True(run.Until(() => State is StateIdle, 2f));
				Assert.True(Pawn.gameObject.activeSelf);
				AtQuit(run, a => a.Characters[0].Deco.SequenceEqual(new[] { 48 }) && a.Money == 450);
			});
		}

		[Fact]
		public void AMissingDefaultDecoIsRestoredWhenTheHouseLoads()
		{
			Player(run =>
			{
				Assert.Equal(0, Deco(3).equiped); // the default poster is back, off: the bought one stays on
				Assert.StartsWith("Prop_playroom_poster_2", Placed(DecoFamily.playroom_poster));
				AtQuit(run, a => a.Items.ContainsKey(((int)Itemtype.DECO, 3))); // BuyItem
			}, saved: () =>
			{
				// The stored rows lack the default poster and have poster 48 worn, so loading must
				// recreate item 3 without wearing it.
				DAO.character_deco.Delete(Deco(3));
				DAO.character_deco.save(new Ccharacter_deco { item_id = 48, character_id = Pet.id, equiped = 1, mat1 = 1, mat2 = 1, mat3 = 1 });
			});
		}

		[Fact]
		public void AnOwnedDecoIsPutBackOnWhenItsFamilyHasNoneOn()
		{
			Player(run =>
			{
				Assert.Equal(1, Deco(48).equiped);
				Assert.StartsWith("Prop_playroom_poster_2", Placed(DecoFamily.playroom_poster));
			}, saved: () =>
			{
				// Both posters are off, so the load must put an owned one back on; the test
				// expects 48, not the default 3.
				Deco(3).equiped = 0;
				DAO.character_deco.save(new Ccharacter_deco { item_id = 48, character_id = Pet.id, equiped = 0, mat1 = 1, mat2 = 1, mat3 = 1 });
			});
		}

		// The player upgrades the second table with the two wood held and a screw, held or bought.
		static Ccharacter_deco Upgrade(GameRun run, bool buyScrew)
		{
			OpenDeco(run, "TableButton");
			// The item is the second table's page; the upgrade panel is shared under the screen.
			Transform item = Page(ROOMDESIGN, 1), panel = Find(ROOMDESIGN, "Upgrade");
			GameRun.Press(item, "button_playroom_table_2");
			GameRun.Press(item, "UpgradePanel/upgrade_playroom_table_2");
			Assert.False(panel.Find("Slot2").gameObject.activeSelf); // no third material
			// Slot0 takes the two held wood (material 1): stock goes from 2 to 0 and mat1 on the
			// table's row becomes 1.
			GameRun.Press(panel, "Slot0/Use");
			Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
			Assert.Equal(1, Deco(49).mat1);
			// The screw is either bought for hard coins or taken from stock, which the speed-up
			// test fills with material 5.
			if (buyScrew)
			{
				GameRun.Press(panel, "Slot1/Buy");
				Accept();
				// The panel closes once the bought screw has been confirmed.
				Assert.True(run.Until(() => !panel.gameObject.activeSelf, 5f));
			}
			else
				GameRun.Press(panel, "Slot1/Use");
			Ccharacter_deco row = Deco(49);
			// Both materials given, the build is gated for 60 seconds between purchase and
			// arrival.
			Assert.Equal(60, row.arrivalTime - row.purchaseTime); // Time_Gating
			// The table stays off until it is built, and its page shows the timer panel.
			Assert.Equal(0, row.equiped);
			Assert.True(item.Find("TimePanel").gameObject.activeSelf);
			return row;
		}

		[Fact]
		public void ADecoUpgradedWithMaterialsIsBuiltWhenItsTimerEnds()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2);
				Ccharacter_deco row = Upgrade(run, true);
				// 20 starting hard coins less 5.
				Assert.Equal(20 - 5, Account.hmoney); // an epic screw
				Assert.True(Find(ROOMDESIGN, "PlayroomPanel/TableButton/Time").gameObject.activeSelf);
				GameRun.Press(Screen(ROOMDESIGN), "CloseButton");
				// After 50 of the 60 gated seconds the table must still be unbuilt, and it must be
				// built within 20 more.
				run.Until(() => false, 50f);
				Assert.Equal(0, row.equiped);
				Assert.True(run.Until(() => row.equiped == 1, 20f));
				Assert.StartsWith("Prop_playroom_table_2", Placed(DecoFamily.playroom_table));
			});
		}

		[Fact]
		public void SpeedingUpADecoBuildFinishesItNowForHardCurrency()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2);
				Inventory.addItem(5, Itemtype.MATERIAL, 1);
				Ccharacter_deco row = Upgrade(run, false);
				// One second of the build passes before the speed-up is bought.
				run.Until(() => false, 1f);
				GameRun.Press(Page(ROOMDESIGN, 1), "TimePanel/TimeButton");
				Accept();
				Assert.True(run.Until(() => row.equiped == 1, 5f));
				Assert.Equal(20 - 10, Account.hmoney); // hmoneyunlock for the whole build time left
				Assert.Equal(10, Server(run).HMoney);
				// Building the table raises the pet's bonus to 2.
				Assert.Equal(2, Pet.xp_bonus);
				Assert.StartsWith("Prop_playroom_table_2", Placed(DecoFamily.playroom_table));
			});
		}

		/// <summary>
		/// Starts at 3: the inventory shows three open slots and locked buttons 3 to 5.
		/// </summary>
		static int Slots { get { return DAO.account_progress.getByid("ap_inventory_slots").value; } }

		[Fact]
		public void TheInventoryShowsItsStacksAndSellsOne()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 3);
				GameRun.Press(Home, "InventoryButton");
				Transform items = Find(INVENTORY, "Items");
				// Three open slots and three locked ones make the six children.
				Assert.Equal(6, items.childCount); // the new pet's food, the wood, an empty slot, three locked
				Assert.True(items.GetChild(1).Find("quantityImage").gameObject.activeSelf); // a stack of three
				GameRun.Press(items.GetChild(1), "Item");
				Assert.Equal("15", Text(INVENTORY, "Info/Price")); // three common at gb_resale_common
				// Selling the stack of three for 15 works out to 5 coins each.
				GameRun.Press(Screen(INVENTORY), "Info/SellButton");
				Assert.Equal(500 + 15, Account.money);
				Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
				// The info panel closes after the sale.
				Assert.False(Find(INVENTORY, "Info").gameObject.activeSelf);
				AtQuit(run, a => a.Money == 515); // SellItem
			});
		}

		[Fact]
		public void InventorySlotsAreUnlockedWithHeldOrBoughtMaterials()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2);
				GameRun.Press(Home, "InventoryButton");
				Transform panel = Find(INVENTORY, "UnlockPanel");
				// The empty path makes Press target the button Deep found.
				GameRun.Press(Deep(INVENTORY, "Items", "LockedButton_3"), ""); // the first locked slot
				Assert.False(panel.Find("Material2").gameObject.activeSelf); // the first upgrade needs one material
				GameRun.Press(panel, "Material1/Use"); // the two held
				// Using the held wood opens a fourth slot and uses up the stack.
				Assert.Equal(4, Slots);
				Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
				Assert.False(panel.gameObject.activeSelf);

				Host.Frame(); // the rebuilt slots
				GameRun.Press(Deep(INVENTORY, "Items", "LockedButton_4"), "");
				GameRun.Press(panel, "Material1/Buy"); // four, bought
				Accept();
				Assert.True(run.Until(() => Slots == 5, 5f));
				// 20 hard coins less the 4 for the bought material.
				Assert.Equal(20 - 4, Account.hmoney);
				Assert.Equal(16, Server(run).HMoney);

				// Five coins are fewer than the six the last slot's material costs.
				Account.hmoney = 5;
				GameRun.Press(Screen(INVENTORY), "CloseButton");
				GameRun.Press(Home, "InventoryButton"); // the last locked slot takes taps once the screen is rebuilt
				GameRun.Press(Deep(INVENTORY, "Items", "LockedButton_5"), "");
				GameRun.Press(Screen(INVENTORY), "UnlockPanel/Material1/Buy"); // six: too few hard coins
				Accept();
				// The failed buy opens the store and the slot count stays at 5.
				Assert.True(run.Until(() => State is StateStore, 5f));
				Assert.Equal(5, Slots);
			});
		}

		// Another player the server holds: a kid at `level` in the hoodie, the bought poster in its house.
		static void Other(GameRun run, int id, string name, int level)
		{
			// The account and its one character share the id; stage 3 and dress 5 make her a kid
			// in the hoodie, with poster 48 in her house.
			GameServer.Account a = new GameServer.Account { Id = id, Nickname = name };
			a.Characters.Add(new GameServer.Character { Id = id, YoutuberId = 3, Level = level, Stage = 3, Dress = { 5 }, Deco = { 48 } });
			// Written under the lock, as AtQuit reads the server's accounts under the same lock.
			lock (run.Server)
				run.Server.Accounts[id] = a;
		}

		static UIAnotherHouse Visited { get { return (UIAnotherHouse)Screen(ANOTHERHOUSE); } }

		// The player taps the house menu's travel button, then travel.
		static void Travel(GameRun run)
		{
			GameRun.Press(Home, "VisitTubiButton");
			GameRun.Press(Screen(VISITHOUSE), "VisitButton");
			run.Until(() => false, 0.5f);
		}

		static void OpenGift(GameRun run)
		{
			// The chest is found under the visit_chest anchor and clicked by calling OnClicked
			// directly.
			GamePropVisitChest gift = Anchor(DecoFamily.visit_chest).GetComponentInChildren<GamePropVisitChest>();
			gift.OnClicked(gift.GetClickCollider(), gift.transform.position, Vector3.zero);
			Assert.True(run.Until(() => GM.Get().IsScreenOpen(PRESENT), 5f));
			// Once opened, the chest is hidden.
			Assert.False(gift.gameObject.activeSelf);
		}

		[Fact]
		public void AVisitShowsAnotherPlayersPetInItsDecoratedHouse()
		{
			Player(run =>
			{
				Travel(run); // no other player has a pet: the server refuses, the price comes back
				Assert.True(run.Until(() => State is StateIdle && GM.Get().IsScreenOpen(GUIType.HUD), 2f));
				Assert.Equal(500, Account.money);
				Other(run, 50, "Bea", 4);
				// Opening the travel menu hides the HUD; closing it shows the HUD again.
				GameRun.Press(Home, "VisitTubiButton");
				Assert.False(GM.Get().IsScreenOpen(GUIType.HUD));
				GameRun.Press(Screen(VISITHOUSE), "CloseButton"); // back to the house
				Assert.True(GM.Get().IsScreenOpen(GUIType.HUD) && !GM.Get().IsScreenOpen(VISITHOUSE));
				Travel(run);
				Assert.IsType<StateVisitTubi>(State);
				Assert.Equal("Bea", Visited.nameText.text);
				Assert.Equal(500 - 50, Account.money); // gb_travel_price
				Assert.Equal(450, Server(run).Money);
				// The visited pet is built from the server's character: stage 3 as a kid, torso 5.
				CharacterCustomizer bea = Object.FindObjectOfType<VisitedTubi>().cosmetics_manager.customizer;
				Assert.Equal(CharStage.Kid, bea.stage);
				Assert.Equal(5, bea.id_dress_torso);
				Assert.False(Pawn.gameObject.activeSelf);
				Assert.StartsWith("Prop_playroom_poster_2", Placed(DecoFamily.playroom_poster));
				Assert.StartsWith("Prop_playroom_wall_1", Placed(DecoFamily.playroom_wall)); // a default where she has none
				GameRun.Press(Screen(ANOTHERHOUSE), "KitchenButton");
				// The kitchen button turns non-interactable while the kitchen is the room shown.
				Assert.False(Find(ANOTHERHOUSE, "KitchenButton").GetComponent<Button>().interactable); // the room shown
				GameRun.Press(Screen(ANOTHERHOUSE), "PlayroomButton");

				GameRun.Press(Visited, "BackButton");
				Assert.True(run.Until(() => State is StateIdle, 2f));
				run.Until(() => false, 1f); // the own decoration is placed again, one a frame
				Assert.True(Pawn.gameObject.activeSelf);
				Assert.Null(Object.FindObjectOfType<VisitedTubi>());
				// Back home, the player's own default poster is in place again.
				Assert.StartsWith("Prop_playroom_poster_1", Placed(DecoFamily.playroom_poster));
			});
		}

		[Fact]
		public void BackFromAVisitMadeFromTheKitchenThePetIsInTheKitchen()
		{
			Player(run =>
			{
				Other(run, 50, "Bea", 4);
				// Moves the pet to the kitchen before travelling, so the return has a non-default
				// state to restore.
				HouseJobsTests.Room(RoomType.Kitchen);
				Assert.IsType<StateInTheKitchen>(State);
				Travel(run);
				GameRun.Press(Visited, "BackButton");
				Assert.True(run.Until(() => State is StateInTheKitchen, 2f));
			});
		}

		[Fact]
		public void AVisitedHousesGiftIsDrawnFromTheTravelRewardsOnce()
		{
			Player(run =>
			{
				Other(run, 50, "Bea", 4);
				Other(run, 60, "Carl", 4);
				Other(run, 70, "Dan", 3);
				Inventory.addItem(5, Itemtype.MATERIAL, 9);
				Travel(run);
				OpenGift(run); // travel_reward of level 1: 30 coins
				// 500 less the 50 travel price plus the 30-coin gift is 480.
				Assert.Equal(500 - 50 + 30, Account.money);
				Assert.Equal("30", Text(PRESENT, "SoftAmountText"));
				GameRun.Press(Screen(PRESENT), "AcceptButton");

				// Raising the player's own character level on the server changes the tier the next
				// gift is drawn from.
				Server(run).Characters[0].Level = 3; // travel_reward of level 3: an epic material, a screw
				GameRun.Press(Visited, "VisitButton"); // visit another: Carl
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(ANOTHERHOUSE) && Visited.nameText.text == "Carl", 5f));
				run.Until(() => false, 0.5f);
				OpenGift(run);
				// The screw adds one to the nine held locally, and the server's count for material
				// 5 reads 1.
				Assert.Equal((10, 1), (Inventory.TotalStock(5, Itemtype.MATERIAL), Server(run).Items[((int)Itemtype.MATERIAL, 5)]));
				Assert.True(Find(PRESENT, "MaterialPanel").gameObject.activeSelf);
				GameRun.Press(Screen(PRESENT), "AcceptButton");

				GameRun.Press(Visited, "VisitButton"); // Dan: a screw, but the stack is full (gb_inventory_acum): its resale price instead
				run.Until(() => false, 1f);
				OpenGift(run);
				Assert.Equal(10, Inventory.TotalStock(5, Itemtype.MATERIAL));
				// From 480, two more visits at 50 each, plus the screw's resale price of 25: 480 −
				// 100 + 25 = 405.
				Assert.Equal(480 - 2 * 50 + 25, Account.money);
				GameRun.Press(Screen(PRESENT), "AcceptButton");

				GameRun.Press(Visited, "VisitButton"); // Bea again: her gift was opened
				run.Until(() => false, 1f);
				Assert.Equal("Bea", Visited.nameText.text);
				// The chest anchor is empty on a return visit, so a house gives its gift only
				// once.
				Assert.Equal(0, Anchor(DecoFamily.visit_chest).childCount);
			});
		}

		[Fact]
		public void AVisitIsRefusedWithTooLittleFatigueOrMoney()
		{
			Player(run =>
			{
				Other(run, 50, "Bea", 4);
				Pet.fatigue = 10; // below gb_travel_sleep
				Travel(run);
				Assert.IsType<StateIdle>(State);
				// Too little fatigue shows the first message, offers a video, and costs nothing.
				Assert.Equal(LocaleManager.getLiteral("_ui_travel_no_tavel_desc_1"), Text(ALERTTEXT, "messageText"));
				Assert.True(GM.Get().IsScreenOpen(ALERTVIDEOADD)); // a video to sleep
				Assert.Equal(500, Account.money);

				Pet.fatigue = 50;
				Account.money = 40; // below gb_travel_price
				Travel(run);
				Assert.IsType<StateIdle>(State);
				Assert.Equal(LocaleManager.getLiteral("_ui_travel_no_tavel_desc_2"), Text(ALERTTEXT, "messageText"));
				Assert.Equal(40, Account.money);
				// The money check fails locally, so Visiting stays 0.
				Assert.Equal(0, Server(run).Visiting); // the server was not asked
			});
		}

		// The section's tutorial shows as the screen opens: its message, the only button left to tap, which ends it.
		static void Taught(GUIType screen, string message, Transform button)
		{
			// One frame lets the tutorial come up after the screen opens.
			Host.Frame();
			Assert.True(TutorialSectionsManager.showingTutorial);
			Assert.Equal(message, ((UITutorialBocadillo)Screen(TUTORIALMESSAGE)).GetNextMessageKey());
			// The tutorial leaves exactly one interactable button anywhere under the screen,
			// inactive children included.
			Assert.Single(Screen(screen).GetComponentsInChildren<Button>(true), b => b.interactable);
			GameRun.Press(button, "");
			Assert.False(TutorialSectionsManager.showingTutorial);
			Assert.False(GM.Get().IsScreenOpen(TUTORIALMESSAGE));
			// The screen is closed so that the next section opens from HOME.
			GameRun.Press(Screen(screen), "CloseButton");
		}

		static void NotTaught(GameRun run, string open, GUIType screen)
		{
			GameRun.Press(Home, open);
			// A fifth of a second of frames gives a tutorial time to show if it were going to.
			run.Until(() => false, 0.2f);
			Assert.True(GM.Get().IsScreenOpen(screen));
			Assert.False(TutorialSectionsManager.showingTutorial || GM.Get().IsScreenOpen(TUTORIALMESSAGE));
			GameRun.Press(Screen(screen), "CloseButton");
		}

		[Fact]
		public void EachSectionTutorialIsShownOnTheFirstVisitOnly()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2); // the wood the decoration and inventory tutorials use
				GameRun.Press(Home, "DressButton");
				Taught(WARDROPE, "_ui_tutorial_wardrobe", Find(WARDROPE, "ShirtButton"));
				GameRun.Press(Home, "DecoButton");
				Taught(ROOMDESIGN, "_ui_tutorial_decoration", Find(ROOMDESIGN, "PlayroomPanel/PosterButton"));
				GameRun.Press(Home, "InventoryButton");
				Taught(INVENTORY, "_ui_tutorial_inventory", Deep(INVENTORY, "Items", "LockedButton_3"));
				// The inventory step completes the last section.
				Assert.True(TutorialSectionsManager.isSectionComplete(TutorialSections.Inventory));
				Host.Quit();
				// Restarts on the same data and server, so the completion flags must survive the
				// save to keep the tutorials from showing again.
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(HOME)));
					NotTaught(again, "DressButton", WARDROPE);
					NotTaught(again, "DecoButton", ROOMDESIGN);
					NotTaught(again, "InventoryButton", INVENTORY);
				}
			}, tutorials: true);
		}
	}
}
