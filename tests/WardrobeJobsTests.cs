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
		static void Player(Action<GameRun> job, int level = 1, int hard = 20, bool tutorials = false)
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
	}
}
