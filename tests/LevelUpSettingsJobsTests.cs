using System;
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace GameTests
{
	// Level-up and evolution, settings (music, sound, notifications, support), cross-promotion and account sign-in.
	public class LevelUpSettingsJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }

		// A player at tutorial `step` (past it by default) whose pet is at `level` and `stage` comes back to the house.
		static void ReturningPlayer(Action<GameRun> job, int level = 1, int stage = 2, TutorialSteps step = TutorialSteps.Complete,
			GameServer.Server server = null, string nickname = "Ana")
		{
			using (GameRun first = new GameRun(null, server))
			{
				first.NewPlayer(nickname);
				Host.Quit();
				Pet.stage = stage;
				Pet.level = level;
				Pet.xp = DAO.characters.getExperienciePerLevel(level);
				DAO.accounts.userAccount.tutorial_step = (int)step;
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					SoundManager.currentMusic = string.Empty; // as a new process starts; GameRun leaves it
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && Player.getCurrentState() is StateIdle));
					job(again);
				}
			}
		}

		static void Feed(GameRun run)
		{
			GameMode_Base.Get().DataManager.inventory.addItem(1, Itemtype.FOOD, 1);
			Pet.hunger = 20f;
			GM.Get().GetGUI(GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>().OnRoomButtonClicked((int)RoomType.Kitchen);
			Host.Frame();
			UnityEngine.Object.FindObjectOfType<UIKitchenItem>().OnPointerUp(new PointerEventData(null));
			Host.RunSeconds(0.5f);
		}

		static Transform Rewards { get { return Screen(GUIType.UPGRADELEVEL).transform.Find("Rewards"); } }
		static UILevelUpRewardBox Box(int i) { return Rewards.GetChild(i).GetComponent<UILevelUpRewardBox>(); }

		[Fact]
		public void CareXpLevelsThePetUpAndTheLevelUpScreenShowsWhatItUnlocked()
		{
			ReturningPlayer(run =>
			{
				Pet.xp = DAO.characters.getExperienciePerLevel(3) - 0.01f;
				Feed(run);
				Assert.Equal(3, Pet.level);
				Assert.NotNull(DAO.account_map.getByid(2)); // the fruit shop opens at level 3
				GameMode_Base.Get().ActionManager.SendActionsNow();
				Assert.True(run.Until(() => run.Server.Accounts[DAO.accounts.userAccount.id].Characters[0].Level == 3, 2f));
				Assert.True(run.Until(() => Player.getCurrentState() is StateLevelUp, 10f));
				UILevelUp up = (UILevelUp)Screen(GUIType.UPGRADELEVEL);
				Assert.Equal(3, Rewards.childCount); // food 3 (from level 3), then level 3's soft and hard coins
				Assert.True(Box(0).foodBox.activeSelf);
				Assert.Equal("150", Box(1).softText.text);
				Assert.Equal("3", Box(2).hardText.text);
				up.click();
				Assert.True(run.Until(() => Box(2).gameObject.activeSelf, 10f));
				Assert.NotNull(Screen(GUIType.UPGRADELEVEL)); // the boxes show before it can close
				run.Until(() => false, 3.5f);
				up.click();
				Assert.True(run.Until(() => Player.getCurrentState() is StateIdle, 3f));
				Assert.Null(Screen(GUIType.UPGRADELEVEL));
			}, level: 2);
		}

		[Fact]
		public void DuringTheTutorialCareXpStopsShortOfLevel2()
		{
			ReturningPlayer(run =>
			{
				Pet.xp = DAO.characters.getExperienciePerLevel(2) - 0.01f;
				Feed(run);
				Assert.True(Pet.hunger > 20f); // eaten, but the xp that would reach level 2 is dropped
				Assert.Equal(1, Pet.level);
				Assert.Equal(DAO.characters.getExperienciePerLevel(2) - 0.01f, Pet.xp);
				Assert.False(Player.getCurrentState() is StateLevelUp);
			}, step: TutorialSteps.Hungry);
		}

		[Fact]
		public void AtAnEvolveLevelThePetEvolvesToTheNextStagesBody()
		{
			ReturningPlayer(run =>
			{
				Pet.xp = DAO.characters.getExperienciePerLevel(5) - 0.01f;
				Feed(run);
				Assert.True(run.Until(() => Player.getCurrentState() is StateLevelUp, 10f));
				TubiOnCamera preview = ((UILevelUp)Screen(GUIType.UPGRADELEVEL)).tubi.GetComponent<TubiOnCamera>();
				Assert.Equal(CharStage.Baby, preview.cosmetics_manager.customizer.stage);
				Assert.True(run.Until(() => Pet.stage == 3, 6f)); // gb_evolve_2 is 5
				Assert.StartsWith("CosmeticsAdultMale", Player.charCustom.name);
				Assert.Equal(CharStage.Kid, preview.cosmetics_manager.customizer.stage);
				Assert.NotNull(GameObject.Find("EvolutionParticle(Clone)"));
			}, level: 4);
		}

		[Fact]
		public void TheLastStageEvolvesNoFurtherAndTheLevelCapStopsTheXp()
		{
			ReturningPlayer(run =>
			{
				Pet.xp = DAO.characters.getExperienciePerLevel(20) - 0.01f;
				Feed(run);
				Assert.True(run.Until(() => Player.getCurrentState() is StateLevelUp, 10f));
				run.Until(() => false, 8f);
				Assert.Equal(20, Pet.level);
				Assert.Equal(5, Pet.stage);
				((UILevelUp)Screen(GUIType.UPGRADELEVEL)).click();
				run.Until(() => false, 1f);
				Pet.level = DAO.game_balance.gb_level_cap.value;
				float xp = Pet.xp;
				Feed(run);
				Assert.Equal(xp, Pet.xp);
			}, level: 19, stage: 5);
		}

		static UISettings Settings { get { return (UISettings)Screen(GUIType.SETUPSCREEN); } }
		static string Switch(string image) { return Settings.transform.Find(image).GetComponent<UnityEngine.UI.Image>().sprite.name; }

		// The player taps the settings button on the house menu.
		static void OpenSettings()
		{
			((UIHome)GM.Get().GetGUI(GUIType.HOME).screen).OnButtonConfig();
			Host.Frame();
		}

		[Fact]
		public void MusicAndSoundEffectsSwitchOffAndStayOffAtTheNextStart()
		{
			ReturningPlayer(run =>
			{
				AudioSource music = SoundManager.instance.audioSource;
				Assert.True(music.isPlaying);
				OpenSettings();
				Assert.Equal("buttonGreenSprite", Switch("musicImage"));
				Settings.OnMusicToggle();
				Settings.OnSfxToggle();
				Assert.False(music.isPlaying);
				Assert.Equal("buttonRedSprite", Switch("musicImage"));
				Assert.Equal("buttonRedSprite", Switch("sfxImage"));
				Assert.Equal(0, PlayerPrefs.GetInt("musicEnabled-game", 1));
				Assert.Equal(0, PlayerPrefs.GetInt("soundEnabled-game", 1));
				Settings.CloseScreen();
				Pet.xp = 0f;
				Feed(run);
				Assert.Null(GameObject.Find("TempAudio Collect_XP")); // the xp sound is not played
				Host.Quit();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					SoundManager.currentMusic = string.Empty;
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && Player.getCurrentState() is StateIdle));
					Assert.False(SoundManager.instance.audioSource.isPlaying);
					OpenSettings();
					Assert.Equal("buttonRedSprite", Switch("musicImage"));
					Settings.OnMusicToggle();
					Settings.OnSfxToggle();
					Assert.True(SoundManager.instance.audioSource.isPlaying);
					Settings.CloseScreen();
					Feed(again);
					Assert.NotNull(GameObject.Find("TempAudio Collect_XP"));
				}
			});
		}

		static System.Collections.Generic.List<string> Reminders { get { return LocalNotificationsManager.Scheduled.Select(n => n.title).ToList(); } }

		// A sleeping pet and a chest whose wait ends in an hour.
		static void SleepingPetAndAChestOpening()
		{
			Pet.sleeping = 1;
			Pet.fatigue = 40f;
			Cchests chest = DAO.chests.getBytype((int)ChestType.Free) ?? DAO.chests.NewChest(ChestType.Free);
			chest.state = (int)ChestState.ChestWaitingTime;
			chest.endopentime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + 3600;
		}

		[Fact]
		public void LeavingTheGameSchedulesTheSleepAndChestRemindersAndAPushLightsTheMessagesBadge()
		{
			ReturningPlayer(run =>
			{
				Assert.Empty(LocalNotificationsManager.Scheduled); // cleared at start
				OneSignal.Deliver(new System.Collections.Generic.Dictionary<string, object> { { "action", "private_message" } });
				Host.Frame();
				Assert.Equal(1, UIHome.numNewMessages);
				Assert.True(GM.Get().GetGUI(GUIType.HOME).screen.transform.Find("profileAlertImage").gameObject.activeSelf);
				SleepingPetAndAChestOpening();
				Host.Quit();
				Assert.Contains("_notification_end_sleep_title", Reminders);
				Assert.Contains("_notification_cero_needs_title", Reminders);
				Assert.Contains("_notification_chest_ready_title", Reminders);
				Assert.InRange(LocalNotificationsManager.Scheduled.Single(n => n.title == "_notification_chest_ready_title").delay, 3590, 3600);
			});
		}

		[Fact]
		public void TheNotificationSwitchIsSavedAndSentAndWhileOffNothingIsScheduled()
		{
			ReturningPlayer(run =>
			{
				GameServer.Account account = run.Server.Accounts[DAO.accounts.userAccount.id];
				OpenSettings();
				Settings.OnNotificationToggle();
				Assert.Equal("buttonRedSprite", Switch("notificationsImage"));
				GameMode_Base.Get().ActionManager.SendActionsNow();
				Assert.True(run.Until(() => account.Settings.ContainsKey("notifications_enabled") && account.Settings["notifications_enabled"] == "0", 2f));
				SleepingPetAndAChestOpening();
				Host.Quit();
				Assert.Empty(LocalNotificationsManager.Scheduled);
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					Assert.False(LocalNotificationsManager.NotificationsEnabled);
					OpenSettings();
					Settings.OnNotificationToggle();
					Assert.Equal("buttonGreenSprite", Switch("notificationsImage"));
					GameMode_Base.Get().ActionManager.SendActionsNow();
					Assert.True(again.Until(() => account.Settings["notifications_enabled"] == "1", 2f));
					SleepingPetAndAChestOpening();
					Host.Quit();
					Assert.Contains("_notification_chest_ready_title", Reminders);
				}
			});
		}

		// The promo and report servers the game's WWW requests name are answered by the server stand-in, as a host sets it.
		static void OutsideHosts(GameRun run, Action job)
		{
			Environment.SetEnvironmentVariable("PETGAME_WWW", run.Server.BaseUrl);
			try { job(); } finally { Environment.SetEnvironmentVariable("PETGAME_WWW", null); }
		}

		static void Report(string text)
		{
			Settings.OnSupportRequest();
			Settings.transform.Find("ReportPanel/Input").GetComponent<UnityEngine.UI.InputField>().text = text;
			Settings.OnSendReport();
		}

		[Fact]
		public void ASupportReportIsPostedWithTheRecentLogAndAcknowledged()
		{
			ReturningPlayer(run => OutsideHosts(run, () =>
			{
				OpenSettings();
				Report("The pet will not eat");
				Assert.False(Settings.transform.Find("ReportPanel").gameObject.activeSelf);
				Assert.NotNull(Screen(GUIType.ALERTTEXT));
				Assert.True(run.Until(() => run.Server.Reports.Count == 1, 2f));
				var form = run.Server.Reports[0];
				Assert.Equal("The pet will not eat", form["description"]);
				Assert.Equal("Ana", form["user"]);
				Assert.Equal(DAO.accounts.userAccount.userid, form["email"]);
				Assert.Equal("None", form["reason"]);
				Assert.Contains("Log CURRENT STATE", form["logs"]); // the settings screen's own log line
			}));
		}

		[Fact]
		public void ATextHoldingCheatIsNotSentAndTheTesterAndCheaterCodesSwitchTheirModes()
		{
			ReturningPlayer(run => OutsideHosts(run, () =>
			{
				OpenSettings();
				Report("Cheat mode please");
				Assert.True(Settings.transform.Find("ReportPanel").gameObject.activeSelf);
				Assert.Null(Screen(GUIType.ALERTTEXT));
				Report("imacheater");
				Assert.Null(Screen(GUIType.SETUPSCREEN));
				Assert.Equal(3, GM.Get().GetGUI(GUIType.SELECTTUBI).screen.GetComponentsInChildren<UISelectTubiBox>(true).Length); // pet 4 is not available
				OpenSettings();
				Report("  ImATester ");
				Assert.True(ServerController._instance.imatester);
				Assert.True(run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name, 2f));
				Assert.True(run.Until(() => GameRun.InHouse));
				run.Until(() => false, 1f);
				Assert.Empty(run.Server.Reports);
			}));
		}

		static GameObject PromoPanel { get { return RenmeTraCrosspromo.Instance.promoPanel; } }

		// The promo server offers `promos`; the game was installed `hours` ago and starts.
		static void Promo(GameRun run, int hours, params GameServer.Promo[] promos)
		{
			run.Server.Promos.Clear();
			run.Server.Promos.AddRange(promos);
			PlayerPrefs.SetString("first_install_time", DateTime.Now.AddHours(-hours).ToString("yyyy/MM/dd HH:mm:ss"));
			run.Start();
			run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name);
			run.Until(() => false, 0.5f);
		}

		[Fact]
		public void ThePromoBannerShowsWhenItsImageArrivesAndOkOpensThePromotedGame()
		{
			using (GameRun run = new GameRun())
				OutsideHosts(run, () =>
				{
					Promo(run, 3, new GameServer.Promo { Id = 7, Title = "New game", Description = "Try it", Url = "https://store.example/new-game" });
					Assert.True(PromoPanel.activeSelf);
					Assert.Equal("New game", RenmeTraCrosspromo.Instance.titleText.text);
					Assert.Equal("Try it", RenmeTraCrosspromo.Instance.descriptionText.text);
					RenmeTraCrosspromo.Instance.buttonOKClicked();
					Assert.False(PromoPanel.activeSelf);
					Assert.Contains("id_banner=7&id_producto=1&accion=click", Application.OpenedURLs.Last());
					Assert.Equal(1, PlayerPrefs.GetInt("CrossPromoShown7"));
					Assert.Equal("7", PlayerPrefs.GetString("CrossPromoBannersSeen"));
				});
		}

		[Fact]
		public void NoBannerWithoutAPromoInTheFirstHoursOrWithinAnHourOfTheLast()
		{
			GameServer.Promo promo = new GameServer.Promo { Id = 8, Title = "Another game" };
			using (GameRun run = new GameRun())
				OutsideHosts(run, () =>
				{
					Promo(run, 3);
					Assert.False(PromoPanel.activeSelf);
					Host.Quit();
					using (GameRun again = new GameRun(run.Data, run.Server))
					{
						Promo(again, 1, promo);
						Assert.False(PromoPanel.activeSelf); // installed less than two hours ago
						Host.Quit();
					}
					using (GameRun again = new GameRun(run.Data, run.Server))
					{
						Promo(again, 3, promo);
						Assert.True(PromoPanel.activeSelf);
						RenmeTraCrosspromo.Instance.buttonCancelClicked();
						Assert.False(PromoPanel.activeSelf);
						Host.Quit();
					}
					using (GameRun again = new GameRun(run.Data, run.Server))
					{
						Promo(again, 3, promo);
						Assert.False(PromoPanel.activeSelf); // seen less than an hour ago
					}
				});
		}

		static GameServer.Account Account(GameRun run, string nickname) { return run.Server.Accounts.Values.Single(a => a.Nickname == nickname); }

		// In the settings, the player signs in with Facebook (or Google); a sign-in starts the game again from the splash screen.
		static void SignIn(GameRun run, bool google = false)
		{
			OpenSettings();
			if (google) Settings.OnGoogleButton(); else Settings.OnFacebookButton();
			if (run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name, 1f))
				run.Until(() => GameRun.InHouse || UISplashScreen.m_instance.conflictWindow.gameObject.activeSelf);
		}

		[Fact]
		public void SigningInBindsTheAccountAndAnotherDeviceGetsItBackFromTheAlreadyHaveAnAccountWindow()
		{
			ReturningPlayer(ana =>
			{
				GooglePlayGames.PlayGamesPlatform.HostUser = "g-ana";
				try
				{
					SignIn(ana, google: true);
					Assert.True(GameRun.InHouse);
					Assert.Equal("g-ana", Account(ana, "Ana").GoogleId);
					OpenSettings();
					Assert.Equal("buttonGreenSprite", Switch("googleImage"));
					int pet = Pet.id;
					Host.Quit();
					GooglePlayGames.PlayGamesPlatform.HostUser = null;
					using (GameRun device = new GameRun(null, ana.Server))
					{
						device.Start();
						Assert.True(device.Until(() => GameRun.Prompt != null));
						UISplashScreen.m_instance.ShowAlreadyHaveAccount();
						GooglePlayGames.PlayGamesPlatform.HostUser = "g-ana";
						UISplashScreen.m_instance.alreadyWindow.OnGoogleButton();
						Assert.True(device.Until(() => GameRun.InHouse));
						Assert.Equal("Ana", DAO.accounts.userAccount.nickname); // Ana's cloud save replaced the new device's data
						Assert.Equal(pet, Pet.id);
						Assert.Equal(2, Pet.stage);
					}
				}
				finally { GooglePlayGames.PlayGamesPlatform.HostUser = null; }
			});
		}

		static UIAlertAccountConflict Conflict { get { return UISplashScreen.m_instance.conflictWindow; } }

		// Ana signed in with Facebook on her device; Bea, on another, signs in with the same Facebook user.
		static void Conflicting(Action<GameRun, int> job)
		{
			try
			{
				ReturningPlayer(ana =>
				{
					SignIn(ana);
					SignIn(ana, google: true); // no user named: nobody signs in, no new start
					Assert.True(GameRun.InHouse);
					Assert.Equal("buttonRedSprite", Switch("facebookImage"));
					Assert.Equal("buttonRedSprite", Switch("googleImage"));
					Facebook.Unity.FB.HostUser = "fb-ana";
					SignIn(ana);
					Assert.Equal("fb-ana", Account(ana, "Ana").FacebookId);
					int id = DAO.accounts.userAccount.id;
					Host.Quit();
					ReturningPlayer(bea =>
					{
						SignIn(bea);
						Assert.True(Conflict.gameObject.activeSelf);
						Assert.Equal("_ui_account_conflict_nickname", Conflict.server.transform.Find("aliasText").GetComponent<TMPro.TextMeshProUGUI>().text);
						job(bea, id);
					}, server: ana.Server, nickname: "Bea");
				});
			}
			finally { Facebook.Unity.FB.HostUser = null; }
		}

		[Fact]
		public void ASignInHeldByAnotherAccountAsksWhichToKeepAndTheOtherAccountsSaveReplacesTheLocalOne()
		{
			Conflicting((bea, ana) =>
			{
				Conflict.server.SelectAccount();
				UISplashScreen.m_instance.alertWindow.OnButtonAccept();
				Assert.True(bea.Until(() => GameRun.InHouse));
				Assert.Equal(ana, DAO.accounts.userAccount.id);
				Assert.Equal("Ana", DAO.accounts.userAccount.nickname);
				Assert.Equal(ana, DAO.characters.currentChar.accounts_id);
			});
		}

		[Fact]
		public void WithNoNamedUserNobodySignsInAndKeepingTheLocalAccountMovesTheSignInToIt()
		{
			Conflicting((bea, ana) =>
			{
				Conflict.local.SelectAccount();
				UISplashScreen.m_instance.alertWindow.OnbuttonCancel();
				Assert.True(Conflict.gameObject.activeSelf);
				Conflict.local.SelectAccount();
				UISplashScreen.m_instance.alertWindow.OnButtonAccept();
				Assert.True(bea.Until(() => GameRun.InHouse));
				Assert.Equal("Bea", DAO.accounts.userAccount.nickname);
				Assert.Equal("fb-ana", Account(bea, "Bea").FacebookId);
				Assert.Null(bea.Server.Accounts[ana].FacebookId);
			});
		}
	}
}
