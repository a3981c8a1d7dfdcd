using System;
using System.Linq;
using System.Threading;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

namespace GameTests
{
	// The wardrobe, room decoration, inventory and visit jobs, each from scene 0 for a player past the tutorial.
	public class WardrobeJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static BaseState State { get { return GameMode_Base.Get().Player.getCurrentState(); } }
		static CharacterCustomizer Pawn { get { return GameMode_Base.Get().SpawnerManager.Pawn.charCustom; } }
		static UIScreenBase Screen(GUIType t) { return GM.Get().GetGUI(t).screen; }
		static UIHome Home { get { return (UIHome)Screen(GUIType.HOME); } }
		static Transform Find(GUIType t, string path) { return Screen(t).transform.Find(path); }

		// A tap on a button the player sees.
		static void Tap(Transform t)
		{
			Button b = t.GetComponent<Button>();
			Assert.True(b.gameObject.activeInHierarchy && b.interactable, t.name);
			b.onClick.Invoke();
			Host.Frame();
		}

		static Transform Page(GUIType t, int i) { return Find(t, "Items").GetComponent<HorizontalScrollSnap>().ChildObjects[i].transform; }

		// A player whose pet has hatched, at `level`, past the house tutorial (and, unless `tutorials`, past the
		// section tutorials) starts the game again; then the job, in the house with the menu shown.
		static void Player(Action<GameRun> job, int level = 1, int hard = 20, bool tutorials = false, Action saved = null)
		{
			using (GameRun first = new GameRun())
			{
				first.Server.StartHard = hard;
				first.NewPlayer("Ana");
				Host.Quit();
				Pet.stage = 2;
				Pet.level = level;
				Account.tutorial_step = (int)TutorialSteps.Complete;
				if (!tutorials)
					foreach (accountConfigEntries e in new[] { accountConfigEntries.TutorialSectionWardrobe, accountConfigEntries.TutorialSectionDecoration, accountConfigEntries.TutorialSectionInventory })
						DAO.account_config.setConfigEntry(e, 1);
				if (saved != null)
					saved();
				DAO.saveGame();
				using (GameRun run = new GameRun(first.Data, first.Server))
				{
					run.Start();
					Assert.True(run.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(run);
				}
			}
		}

		static void OpenWardrobe(GameRun run)
		{
			Home.OnButtonDress();
			Tap(Find(GUIType.WARDROPE, "ShirtButton"));
			run.Until(() => false, 0.5f);
		}

		static GameServer.Account Server(GameRun run) { return run.Server.Accounts[Account.id]; }

		// The player quits: the save sent at quit takes the queued actions to the server, which shows `served`.
		static void AtQuit(GameRun run, Func<GameServer.Account, bool> served)
		{
			GameServer.Account a = Server(run);
			Host.Quit();
			Assert.True(SpinWait.SpinUntil(() => { lock (run.Server) return served(a); }, 5000));
		}

		[Fact]
		public void ThePetIsDressedInABoughtItemTheOldOneComesOffAndLeavingEndsThePreview()
		{
			Player(run =>
			{
				OpenWardrobe(run);
				Assert.IsType<StateWardrope>(State);
				Assert.Equal(5, Pawn.id_dress_torso); // the first page, the hoodie, is tried on
				Tap(Page(GUIType.WARDROPE, 0).Find("PurchasePanel/SoftButton"));
				Assert.Equal(500 - 50, Account.money);
				Assert.Equal(1, DAO.character_dress.fillDressByItemId(Pet.id, 5).equiped);
				Assert.Equal(0, DAO.character_dress.fillDressByItemId(Pet.id, 1).equiped); // the default shirt came off
				Assert.Equal(5, Pawn.id_dress_torso);

				Tap(Page(GUIType.WARDROPE, 0).Find("ItemButton")); // a second tap on the worn item does nothing
				Assert.Equal(1, DAO.character_dress.fillDressByItemId(Pet.id, 5).equiped);
				Tap(Page(GUIType.WARDROPE, 1).Find("ItemButton")); // scrolls to the jacket and tries it on
				Assert.Equal(6, Pawn.id_dress_torso);
				Tap(Find(GUIType.WARDROPE, "CloseButton"));
				Assert.True(run.Until(() => State is StateIdle, 2f));
				Assert.Equal(5, Pawn.id_dress_torso);
				Assert.Null(DAO.character_dress.fillDressByItemId(Pet.id, 6));
				AtQuit(run, a => a.Characters[0].Dress.SequenceEqual(new[] { 5 }) && a.Money == 450); // the purchase, then Equip (15)
			});
		}

		[Fact]
		public void HardCurrencyBuysClothesAndUnlocksThemAboveThePetsLevel()
		{
			Player(run =>
			{
				OpenWardrobe(run);
				Tap(Page(GUIType.WARDROPE, 1).Find("ItemButton"));
				Tap(Page(GUIType.WARDROPE, 1).Find("PurchasePanel/HardButton"));
				((UIAlertHardCoin)Screen(GUIType.CONFIRMPURCHASEHARD)).OnButtonAccept();
				Assert.True(run.Until(() => Account.hmoney == 40 - 5, 5f));
				Assert.Equal(35, Server(run).HMoney);
				Assert.Equal(1, DAO.character_dress.fillDressByItemId(Pet.id, 6).equiped);

				Tap(Page(GUIType.WARDROPE, 2).Find("ItemButton")); // the tuxedo: level 10, the pet is at 1
				Assert.False(Page(GUIType.WARDROPE, 2).Find("PurchasePanel").gameObject.activeSelf);
				Tap(Page(GUIType.WARDROPE, 2).Find("UnlockPanel/UnlockButton"));
				((UIAlertHardCoinUnlock)Screen(GUIType.CONFIRMPURCHASEHARDUNLOCK)).OnButtonAccept();
				int price = 300 / 100 + 10 * 2; // money / gb_soft_to_hard + level * gb_early_unlock
				Assert.True(run.Until(() => Account.hmoney == 35 - price, 5f));
				Assert.Equal(35 - price, Server(run).HMoney);
				Assert.Equal(500, Account.money);
				Assert.Equal(1, DAO.character_dress.fillDressByItemId(Pet.id, 7).equiped);
				Assert.Equal(0, DAO.character_dress.fillDressByItemId(Pet.id, 6).equiped);
				Assert.Equal(7, Pawn.id_dress_torso);
			}, hard: 40);
		}

		[Fact]
		public void WithTooLittleMoneyClothesAreNotBoughtAndTheStoreOpens()
		{
			Player(run =>
			{
				Account.money = 30;
				OpenWardrobe(run);
				Tap(Page(GUIType.WARDROPE, 0).Find("PurchasePanel/SoftButton"));
				Assert.True(run.Until(() => State is StateStore, 5f)); // the soft coins' store
				Assert.Null(DAO.character_dress.fillDressByItemId(Pet.id, 5));
				Assert.Equal(30, Account.money);

				OpenWardrobe(run);
				Tap(Page(GUIType.WARDROPE, 2).Find("ItemButton"));
				Tap(Page(GUIType.WARDROPE, 2).Find("UnlockPanel/UnlockButton"));
				((UIAlertHardCoinUnlock)Screen(GUIType.CONFIRMPURCHASEHARDUNLOCK)).OnButtonAccept();
				Assert.True(run.Until(() => State is StateStore, 5f));
				Assert.Null(DAO.character_dress.fillDressByItemId(Pet.id, 7));
				Assert.Equal(20, Account.hmoney);
			});
		}

		static PlayerInventory Inventory { get { return GameMode_Base.Get().DataManager.inventory; } }
		static Transform Anchor(DecoFamily f) { return Module_Decorations.Instance.getDecorationAnchor(f).transform; }
		static Ccharacter_deco Deco(int item) { return DAO.character_deco.getByitem_idAndChar_id(item, Pet.id); }

		static void OpenDeco(GameRun run, string family)
		{
			Home.OnButtonDeco();
			Tap(Find(GUIType.ROOMDESIGN, "PlayroomPanel/" + family));
			run.Until(() => false, 0.5f);
		}

		[Fact]
		public void ABoughtDecoIsPlacedInTheRoomAndRaisesTheXpBonus()
		{
			Player(run =>
			{
				OpenDeco(run, "PosterButton");
				Assert.IsType<StateModRoom>(State);
				Assert.False(Pawn.gameObject.activeSelf);
				Tap(Page(GUIType.ROOMDESIGN, 1).Find("button_playroom_poster_2")); // tried in the room
				Assert.StartsWith("Prop_playroom_poster_2", Anchor(DecoFamily.playroom_poster).GetChild(0).name);
				Assert.Null(Deco(48));
				Tap(Page(GUIType.ROOMDESIGN, 1).Find("PurchasePanel/PurchaseButton"));
				Assert.Equal(500 - 50, Account.money);
				Assert.Equal(1, Deco(48).equiped);
				Assert.Equal(0, Deco(3).equiped); // the default poster
				Assert.Equal(1, Pet.xp_bonus);
				Assert.Equal("+1 %", ((UIRoomDesign)Screen(GUIType.ROOMDESIGN)).TotalBonusXPText.text);
				Tap(Find(GUIType.ROOMDESIGN, "CloseButton"));
				Assert.True(run.Until(() => State is StateIdle, 2f));
				Assert.True(Pawn.gameObject.activeSelf);
				Assert.StartsWith("Prop_playroom_poster_2", Anchor(DecoFamily.playroom_poster).GetChild(0).name);
				AtQuit(run, a => a.Characters[0].Deco.SequenceEqual(new[] { 48 }) && a.Money == 450);
			});
		}

		[Fact]
		public void AMissingDefaultDecoIsRestoredWhenTheHouseLoads()
		{
			Player(run =>
			{
				Assert.Equal(0, Deco(3).equiped); // the default poster is back, off: the bought one stays on
				Assert.StartsWith("Prop_playroom_poster_2", Anchor(DecoFamily.playroom_poster).GetChild(0).name);
				AtQuit(run, a => a.Items.ContainsKey(((int)Itemtype.DECO, 3))); // BuyItem (12)
			}, saved: () =>
			{
				DAO.character_deco.Delete(Deco(3));
				Ccharacter_deco bought = new Ccharacter_deco { item_id = 48, character_id = Pet.id, equiped = 1, mat1 = 1, mat2 = 1, mat3 = 1 };
				DAO.character_deco.save(bought);
			});
		}

		static Ccharacter_deco Upgrade(GameRun run, bool buyScrew)
		{
			OpenDeco(run, "TableButton");
			Transform item = Page(GUIType.ROOMDESIGN, 1), panel = Find(GUIType.ROOMDESIGN, "Upgrade");
			Tap(item.Find("button_playroom_table_2"));
			Tap(item.Find("UpgradePanel/upgrade_playroom_table_2"));
			Assert.False(panel.Find("Slot2").gameObject.activeSelf); // no third material
			Tap(panel.Find("Slot0/Use")); // the two wood held
			Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
			Assert.Equal(1, Deco(49).mat1);
			if (buyScrew)
			{
				Tap(panel.Find("Slot1/Buy"));
				((UIAlertHardCoin)Screen(GUIType.CONFIRMPURCHASEHARD)).OnButtonAccept();
				Assert.True(run.Until(() => !panel.gameObject.activeSelf, 5f));
			}
			else
				Tap(panel.Find("Slot1/Use"));
			Ccharacter_deco row = Deco(49);
			Assert.Equal(60, row.arrivalTime - row.purchaseTime); // Time_Gating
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
				Assert.Equal(20 - 5, Account.hmoney); // an epic screw
				Assert.True(Find(GUIType.ROOMDESIGN, "PlayroomPanel/TableButton/Time").gameObject.activeSelf);
				Tap(Find(GUIType.ROOMDESIGN, "CloseButton"));
				run.Until(() => false, 50f);
				Assert.Equal(0, row.equiped);
				Assert.True(run.Until(() => row.equiped == 1, 20f));
				Assert.Equal(0, Deco(4).equiped);
				Assert.StartsWith("Prop_playroom_table_2", Anchor(DecoFamily.playroom_table).GetChild(0).name);
			});
		}

		[Fact]
		public void SpeedingUpADecoBuildFinishesItNowForHardCurrency()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2);
				Inventory.addItem(3, Itemtype.MATERIAL, 1);
				Ccharacter_deco row = Upgrade(run, false);
				run.Until(() => false, 1f);
				Assert.Equal(0, row.equiped);
				Tap(Page(GUIType.ROOMDESIGN, 1).Find("TimePanel/TimeButton"));
				((UIAlertHardCoin)Screen(GUIType.CONFIRMPURCHASEHARD)).OnButtonAccept();
				Assert.True(run.Until(() => row.equiped == 1, 5f));
				Assert.Equal(20 - 10, Account.hmoney); // hmoneyunlock for the whole build time left
				Assert.Equal(10, Server(run).HMoney);
				Assert.Equal(2, Pet.xp_bonus);
				Assert.StartsWith("Prop_playroom_table_2", Anchor(DecoFamily.playroom_table).GetChild(0).name);
			});
		}

		static int Slots { get { return DAO.account_progress.getByid("ap_inventory_slots").value; } }

		[Fact]
		public void TheInventoryShowsItsStacksAndSellsOne()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 3);
				Home.OnButtonInventory();
				Transform items = Find(GUIType.INVENTORY, "Items");
				Assert.Equal(6, items.childCount); // the new player's food and the wood, an empty slot, three locked (gb_inventory_total)
				Tap(items.GetChild(1).Find("Item"));
				Assert.True(Find(GUIType.INVENTORY, "Info").gameObject.activeSelf);
				Assert.Equal("15", Find(GUIType.INVENTORY, "Info/Price").GetComponent<TMPro.TextMeshProUGUI>().text); // 3 common at 5
				Tap(Find(GUIType.INVENTORY, "Info/SellButton"));
				Assert.Equal(500 + 15, Account.money);
				Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
				Assert.False(Find(GUIType.INVENTORY, "Info").gameObject.activeSelf);
				AtQuit(run, a => a.Money == 515); // SellItem (22)
			});
		}

		[Fact]
		public void InventorySlotsAreUnlockedWithHeldOrBoughtMaterials()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2);
				Home.OnButtonInventory();
				Transform items = Find(GUIType.INVENTORY, "Items"), panel = Find(GUIType.INVENTORY, "UnlockPanel");
				Tap(TutorialSectionsManager.FindDeepChild(items, "LockedButton_3")); // the first locked slot
				Assert.False(panel.Find("Material2").gameObject.activeSelf); // the first upgrade needs one material
				Tap(panel.Find("Material1/Use")); // the two held
				Assert.Equal(4, Slots);
				Assert.Equal(0, Inventory.TotalStock(1, Itemtype.MATERIAL));
				Assert.False(panel.gameObject.activeSelf);

				Tap(TutorialSectionsManager.FindDeepChild(items, "LockedButton_4"));
				Tap(panel.Find("Material1/Buy")); // four, bought
				((UIAlertHardCoin)Screen(GUIType.CONFIRMPURCHASEHARD)).OnButtonAccept();
				Assert.True(run.Until(() => Slots == 5, 5f));
				Assert.Equal(20 - 4, Account.hmoney);
				Assert.Equal(16, Server(run).HMoney);

				Account.hmoney = 5;
				Tap(Find(GUIType.INVENTORY, "CloseButton"));
				Home.OnButtonInventory(); // the last locked slot takes taps once the screen is rebuilt
				Tap(TutorialSectionsManager.FindDeepChild(Find(GUIType.INVENTORY, "Items"), "LockedButton_5"));
				Tap(Find(GUIType.INVENTORY, "UnlockPanel/Material1/Buy")); // six: too few hard coins
				((UIAlertHardCoin)Screen(GUIType.CONFIRMPURCHASEHARD)).OnButtonAccept();
				Assert.True(run.Until(() => State is StateStore, 5f));
				Assert.Equal(5, Slots);
			});
		}

		// Another player the server holds, with a pet at `level` in the hoodie, the bought poster in its house, and `screws`.
		static void Other(GameRun run, int id, string name, int level, int screws = 0)
		{
			GameServer.Account a = new GameServer.Account { Id = id, Nickname = name };
			a.Characters.Add(new GameServer.Character { Id = id, YoutuberId = 3, Level = level, Stage = 3, Dress = { 5 }, Deco = { 48 } });
			if (screws > 0)
				a.Items[((int)Itemtype.MATERIAL, 3)] = screws;
			lock (run.Server)
				run.Server.Accounts[id] = a;
		}

		static string Alert { get { return Find(GUIType.ALERTTEXT, "messageText").GetComponent<TMPro.TextMeshProUGUI>().text; } }
		static UIAnotherHouse Visited { get { return (UIAnotherHouse)Screen(GUIType.ANOTHERHOUSE); } }

		// The player taps the house menu's travel button, then travel.
		static void Travel(GameRun run)
		{
			Home.OnButtonVisitTubi();
			((UIVisitHouse)Screen(GUIType.VISITHOUSE)).OnVisitButton();
			run.Until(() => false, 0.5f);
		}

		static void OpenGift(GameRun run)
		{
			GamePropVisitChest gift = Anchor(DecoFamily.visit_chest).GetComponentInChildren<GamePropVisitChest>();
			gift.OnClicked(gift.GetClickCollider(), gift.transform.position, Vector3.zero);
			Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.PRESENT), 5f));
			Assert.False(gift.gameObject.activeSelf);
		}

		[Fact]
		public void AVisitShowsAnotherPlayersPetInItsDecoratedHouse()
		{
			Player(run =>
			{
				Other(run, 50, "Bea", 4);
				Travel(run);
				Assert.IsType<StateVisitTubi>(State);
				Assert.Equal("Bea", Visited.nameText.text);
				Assert.Equal(500 - 50, Account.money); // gb_travel_price
				Assert.Equal(450, Server(run).Money);
				CharacterCustomizer bea = UnityEngine.Object.FindObjectOfType<VisitedTubi>().cosmetics_manager.customizer;
				Assert.Equal(CharStage.Kid, bea.stage);
				Assert.Equal(5, bea.id_dress_torso);
				Assert.False(Pawn.gameObject.activeSelf);
				Assert.StartsWith("Prop_playroom_poster_2", Anchor(DecoFamily.playroom_poster).GetChild(0).name);
				Assert.StartsWith("Prop_playroom_wall_1", Anchor(DecoFamily.playroom_wall).GetChild(0).name); // a default where she has none
				Tap(Find(GUIType.ANOTHERHOUSE, "KitchenButton"));
				Assert.Equal(RoomType.Kitchen, ((HouseController)GameMode_Base.Get().GetModule(typeof(HouseController))).currentRoom);
				Assert.False(Find(GUIType.ANOTHERHOUSE, "KitchenButton").GetComponent<Button>().interactable);
				Tap(Find(GUIType.ANOTHERHOUSE, "PlayroomButton"));

				Visited.OnBackButton();
				Assert.True(run.Until(() => State is StateIdle, 2f));
				run.Until(() => false, 1f); // the own decoration is placed again, one a frame
				Assert.True(Pawn.gameObject.activeSelf);
				Assert.Null(UnityEngine.Object.FindObjectOfType<VisitedTubi>());
				Assert.StartsWith("Prop_playroom_poster_1", Anchor(DecoFamily.playroom_poster).GetChild(0).name);
			});
		}

		[Fact]
		public void AVisitedHousesGiftGivesAMaterialOrCoinsOnce()
		{
			Player(run =>
			{
				Other(run, 50, "Bea", 4, screws: 2);
				Other(run, 60, "Carl", 4, screws: 2);
				Other(run, 70, "Dan", 3);
				Inventory.addItem(3, Itemtype.MATERIAL, 9);
				Travel(run);
				OpenGift(run); // a screw of Bea's
				Assert.Equal(10, Inventory.TotalStock(3, Itemtype.MATERIAL));
				Assert.True(Find(GUIType.PRESENT, "MaterialPanel").gameObject.activeSelf);
				((UIVisitPresent)Screen(GUIType.PRESENT)).OnButtonAccept();

				Visited.OnVisitButton(); // visit another: Carl
				Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.ANOTHERHOUSE) && Visited.nameText.text == "Carl", 5f));
				run.Until(() => false, 0.5f);
				OpenGift(run); // a screw, but the stack is full (gb_inventory_acum): its resale price instead
				Assert.Equal(10, Inventory.TotalStock(3, Itemtype.MATERIAL));
				Assert.Equal(500 - 2 * 50 + 25, Account.money);
				((UIVisitPresent)Screen(GUIType.PRESENT)).OnButtonAccept();

				Visited.OnVisitButton(); // Dan holds no material: ten coins a level
				run.Until(() => false, 1f);
				OpenGift(run);
				Assert.Equal(425 - 50 + 30, Account.money);
				Assert.Equal("30", Find(GUIType.PRESENT, "SoftAmountText").GetComponent<TMPro.TextMeshProUGUI>().text);
				((UIVisitPresent)Screen(GUIType.PRESENT)).OnButtonAccept();

				Visited.OnVisitButton(); // Bea again: her gift was opened
				run.Until(() => false, 1f);
				Assert.Equal("Bea", Visited.nameText.text);
				Assert.Equal(0, Anchor(DecoFamily.visit_chest).childCount);
			}, hard: 20);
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
				Assert.Equal(Alert, LocaleManager.getLiteral("_ui_travel_no_tavel_desc_1"));
				Assert.True(GM.Get().IsScreenOpen(GUIType.ALERTVIDEOADD)); // a video to sleep
				Assert.Equal(500, Account.money);

				Pet.fatigue = 50;
				Account.money = 40; // below gb_travel_price
				Travel(run);
				Assert.IsType<StateIdle>(State);
				Assert.Equal(Alert, LocaleManager.getLiteral("_ui_travel_no_tavel_desc_2"));
				Assert.Equal(40, Account.money);
				Assert.Equal(0, Server(run).Visiting); // the server was not asked
			});
		}

		// The section's tutorial, if one shows when the screen opens: its message, and the only button left to tap.
		static void Taught(GUIType screen, string message, Transform button)
		{
			Host.Frame();
			Assert.True(TutorialSectionsManager.showingTutorial);
			Assert.Equal(message, ((UITutorialBocadillo)Screen(GUIType.TUTORIALMESSAGE)).GetNextMessageKey());
			Assert.Single(Screen(screen).GetComponentsInChildren<Button>(true), b => b.interactable);
			Tap(button);
			Assert.False(TutorialSectionsManager.showingTutorial);
			Assert.False(GM.Get().IsScreenOpen(GUIType.TUTORIALMESSAGE));
			Assert.True(Find(screen, "CloseButton").GetComponent<Button>().interactable);
			Tap(Find(screen, "CloseButton"));
		}

		static void NotTaught(GameRun run, Action open, GUIType screen)
		{
			open();
			run.Until(() => false, 0.2f);
			Assert.True(GM.Get().IsScreenOpen(screen));
			Assert.False(TutorialSectionsManager.showingTutorial);
			Assert.False(GM.Get().IsScreenOpen(GUIType.TUTORIALMESSAGE));
			Tap(Find(screen, "CloseButton"));
		}

		[Fact]
		public void EachSectionTutorialIsShownOnTheFirstVisitOnly()
		{
			Player(run =>
			{
				Inventory.addItem(1, Itemtype.MATERIAL, 2); // the wood the decoration and inventory tutorials use
				Home.OnButtonDress();
				Taught(GUIType.WARDROPE, "_ui_tutorial_wardrobe", Find(GUIType.WARDROPE, "ShirtButton"));
				Home.OnButtonDeco();
				Taught(GUIType.ROOMDESIGN, "_ui_tutorial_decoration", Find(GUIType.ROOMDESIGN, "PlayroomPanel/PosterButton"));
				Home.OnButtonInventory();
				Taught(GUIType.INVENTORY, "_ui_tutorial_inventory", TutorialSectionsManager.FindDeepChild(Find(GUIType.INVENTORY, "Items"), "LockedButton_3"));
				Assert.True(TutorialSectionsManager.isSectionComplete(TutorialSections.Inventory));
				Host.Quit();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					NotTaught(again, Home.OnButtonDress, GUIType.WARDROPE);
					NotTaught(again, Home.OnButtonDeco, GUIType.ROOMDESIGN);
					NotTaught(again, Home.OnButtonInventory, GUIType.INVENTORY);
				}
			}, tutorials: true);
		}
	}
}
