/*
 * Plays level-up, evolution, settings, notifications, support reports, the cross-promotion banner
 * and sign-in through the game's own screens. It checks both the local DAO data and the accounts
 * held by the loopback game server. Most tests go through ReturningPlayer, which creates a player,
 * edits and saves level, stage, xp and tutorial step while the game is quit, then starts it again.
 * Feed supplies the care xp that drives level-ups. Local changes reach the server only after Send
 * flushes the action queue, so server checks come after Send inside a wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Facebook.Unity;
using GooglePlayGames;
using GameServer;
using Xunit;

namespace GameTests
{
	// Level-up and evolution, settings (music, sound, notifications, support), cross-promotion and account sign-in.
	public class LevelUpSettingsJobsTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static PlayerControler Player { get { return GameMode_Base.Get().Player; } }
		static BaseState State { get { return Player.getCurrentState(); } }
		static Caccounts Me { get { return DAO.accounts.userAccount; } }
		static UISplashScreen Splash { get { return UISplashScreen.m_instance; } }
		static RenmeTraCrosspromo Banner { get { return RenmeTraCrosspromo.Instance; } }
		static void Send() { GameMode_Base.Get().ActionManager.SendActionsNow(); }
		/// <summary>
		/// Sets xp 0.01 below what getExperienciePerLevel gives for `level`, so the xp from one
		/// feeding crosses it.
		/// </summary>
		static void XpJustShortOf(int level) { Pet.xp = DAO.characters.getExperienciePerLevel(level) - 0.01f; }
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }

		// A player at tutorial `step` (past it by default) whose pet is at `level` and `stage` comes back to the house.
		static void ReturningPlayer(Action<GameRun> job, int level = 1, int stage = 2, TutorialSteps step = TutorialSteps.Complete,
			Server server = null, string nickname = "Ana")
		{
			// With no server passed, GameRun starts its own. Passing one lets a second player
			// share the first player's server.
			using (GameRun first = new GameRun(null, server))
			{
				first.NewPlayer(nickname);
				Host.Quit();
				Pet.stage = stage;
				Pet.level = level;
				// The xp is set to exactly the amount for `level`.
				Pet.xp = DAO.characters.getExperienciePerLevel(level);
				Me.tutorial_step = (int)step;
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					SoundManager.currentMusic = string.Empty; // as a new process starts; GameRun leaves it
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && State is StateIdle));
					job(again);
				}
			}
		}

		static void Feed(GameRun run)
		{
			// Adds one food 1 and drops hunger to 20 so the pet will eat. It then opens the
			// kitchen and taps the item; the half second lets the eating and its xp apply.
			GameMode_Base.Get().DataManager.inventory.addItem(1, Itemtype.FOOD, 1);
			Pet.hunger = 20f;
			GameRun.Press(GM.Get().GetGUI(GUIType.TUBIINFO).screen, "KitchenButton");
			Host.Frame();
			UnityEngine.Object.FindObjectOfType<UIKitchenItem>().OnPointerUp(new PointerEventData(null));
			Host.RunSeconds(0.5f);
		}

		/// <summary>
		/// The level-up screen's reward boxes, in the order they are shown. Both helpers need that
		/// screen open.
		/// </summary>
		static Transform Rewards { get { return Screen(GUIType.UPGRADELEVEL).transform.Find("Rewards"); } }
		static UILevelUpRewardBox Box(int i) { return Rewards.GetChild(i).GetComponent<UILevelUpRewardBox>(); }

		[Fact]
		public void CareXpLevelsThePetUpAndTheLevelUpScreenShowsWhatItUnlocked()
		{
			ReturningPlayer(run =>
			{
				Account account = run.Server.Accounts[Me.id];
				int soft = account.Money, hard = account.HMoney;
				// From level 1, one feeding crosses levels 2 and 3 at once.
				XpJustShortOf(3);
				Feed(run);
				Assert.Equal(3, Pet.level);
				Assert.NotNull(DAO.account_map.getByid(2)); // the fruit shop opens at level 3
				Send();
				// The server sees the pet at level 3 only after Send.
				Assert.True(run.Until(() => account.Characters[0].Level == 3, 2f));
				Assert.Equal((soft + 10 + 250, hard + 5), (account.Money, account.HMoney)); // the care rewards, level_rewards of levels 2 and 3
				Assert.True(run.Until(() => Me.money == account.Money && Me.hmoney == account.HMoney, 2f));
				// The level-up state follows the level change, and its own music plays.
				Assert.True(run.Until(() => State is StateLevelUp, 10f));
				Assert.Equal("level_up", SoundManager.currentMusic);
				UILevelUp up = (UILevelUp)Screen(GUIType.UPGRADELEVEL);
				Assert.Equal(3, Rewards.childCount); // food 3 (from level 3), then level 3's soft and hard coins
				Assert.True(Box(0).foodBox.activeSelf);
				// Level 3 pays 150 soft and 3 hard. With the totals above, that leaves 100 soft
				// and 2 hard from level 2.
				Assert.Equal("150", Box(1).softText.text);
				Assert.Equal("3", Box(2).hardText.text);
				// The first press starts the boxes' show. The screen stays open until they are all
				// shown.
				GameRun.Press(up, "");
				Assert.True(run.Until(() => Box(2).gameObject.activeSelf, 10f));
				Assert.NotNull(Screen(GUIType.UPGRADELEVEL)); // the boxes show before it can close
				// Until with a condition that is always false simply runs the game for 3.5
				// seconds.
				run.Until(() => false, 3.5f);
				GameRun.Press(up, "");
				Assert.True(run.Until(() => State is StateIdle, 3f));
				Assert.Equal("main_theme", SoundManager.currentMusic);
				Assert.True(SoundManager.instance.audioSource.isPlaying);
			});
		}

		[Fact]
		public void DuringTheTutorialCareXpStopsShortOfLevel2()
		{
			ReturningPlayer(run =>
			{
				// At tutorial step Hungry, xp that would reach level 2 is not added.
				XpJustShortOf(2);
				float xp = Pet.xp;
				Feed(run);
				Assert.True(Pet.hunger > 20f); // eaten, but the xp that would reach level 2 is dropped
				Assert.Equal(1, Pet.level);
				Assert.Equal(xp, Pet.xp);
			}, step: TutorialSteps.Hungry);
		}

		[Fact]
		public void AtAnEvolveLevelThePetEvolvesToTheNextStagesBody()
		{
			ReturningPlayer(run =>
			{
				// From level 4, xp just short of 5 is used.
				XpJustShortOf(5);
				Feed(run);
				Assert.True(run.Until(() => State is StateLevelUp, 10f));
				TubiOnCamera preview = ((UILevelUp)Screen(GUIType.UPGRADELEVEL)).tubi.GetComponent<TubiOnCamera>();
				// The preview starts on the Baby body before the evolution.
				Assert.Equal(CharStage.Baby, preview.cosmetics_manager.customizer.stage);
				Assert.True(Box(0).tubiBox.activeSelf); // house 2 opens at level 5: a pet to adopt
				Assert.True(run.Until(() => Pet.stage == 3, 6f)); // gb_evolve_2 is 5
				Send();
				Assert.True(run.Until(() => run.Server.Accounts[Me.id].Characters[0].Stage == 3, 2f));
				// After evolving to stage 3, the pet's body object name starts with
				// CosmeticsAdultMale, and the preview shows the Kid stage.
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
				XpJustShortOf(20);
				Feed(run);
				Assert.True(run.Until(() => State is StateLevelUp, 10f));
				// Runs 8 seconds so any evolution would have finished. Stage 5 stays at 5.
				run.Until(() => false, 8f);
				Assert.Equal(20, Pet.level);
				Assert.Equal(5, Pet.stage);
				GameRun.Press(Screen(GUIType.UPGRADELEVEL), "");
				run.Until(() => false, 1f);
				// At gb_level_cap, a feeding leaves xp unchanged.
				Pet.level = DAO.game_balance.gb_level_cap.value;
				float xp = Pet.xp;
				Feed(run);
				Assert.Equal(xp, Pet.xp);
			}, level: 19, stage: 5);
		}

		static UISettings Settings { get { return (UISettings)Screen(GUIType.SETUPSCREEN); } }
		/// <summary>
		/// Reads the sprite name of the image at that path; green is on and red is off in these
		/// tests.
		/// </summary>
		static string Switch(string image) { return Settings.transform.Find(image).GetComponent<Image>().sprite.name; }

		// The player taps the settings button on the house menu.
		static void OpenSettings()
		{
			// The settings open from the HOME screen's config button.
			GameRun.Press(GM.Get().GetGUI(GUIType.HOME).screen, "ConfigButton");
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
				Assert.Equal("buttonGreenSprite", Switch("MusicButton"));
				GameRun.Press(Settings, "MusicButton");
				GameRun.Press(Settings, "SfxButton");
				Assert.False(music.isPlaying);
				Assert.Equal("buttonRedSprite", Switch("MusicButton"));
				// Both prefs default to 1 when missing, so the sum is 0 only if both were written
				// as 0.
				Assert.Equal(0, PlayerPrefs.GetInt("musicEnabled-game", 1) + PlayerPrefs.GetInt("soundEnabled-game", 1));
				GameRun.Press(Settings, "CloseButton");
				Pet.xp = 0f;
				Feed(run);
				Assert.Null(GameObject.Find("TempAudio Collect_XP")); // the xp sound is not played
				// The switches are checked again after a restart. music playing and the xp sound
				// both come back when they are switched on.
				Host.Quit();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					SoundManager.currentMusic = string.Empty;
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && State is StateIdle));
					Assert.False(SoundManager.instance.audioSource.isPlaying);
					OpenSettings();
					Assert.Equal("buttonRedSprite", Switch("MusicButton"));
					GameRun.Press(Settings, "MusicButton");
					GameRun.Press(Settings, "SfxButton");
					Assert.True(SoundManager.instance.audioSource.isPlaying);
					GameRun.Press(Settings, "CloseButton");
					Feed(again);
					Assert.NotNull(GameObject.Find("TempAudio Collect_XP"));
				}
			});
		}

		// A sleeping pet and a chest whose wait ends in an hour.
		static void SleepingPetAndAChestOpening()
		{
			Pet.sleeping = 1;
			Pet.fatigue = 40f;
			// Reuses the Free chest if there is one, otherwise creates it. Its end time is one
			// hour past server time.
			Cchests chest = DAO.chests.getBytype((int)ChestType.Free) ?? DAO.chests.NewChest(ChestType.Free);
			chest.state = (int)ChestState.ChestWaitingTime;
			chest.endopentime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + 3600;
		}

		[Fact]
		public void LeavingTheGameSchedulesTheSleepAndChestRemindersAndAPushLightsTheMessagesBadge()
		{
			ReturningPlayer(run =>
			{
				// The scheduled list is empty after the start.
				Assert.Empty(LocalNotificationsManager.Scheduled); // cleared at start
				// A private_message push raises the new-message count to 1 and shows the profile
				// alert.
				OneSignal.Deliver(new Dictionary<string, object> { { "action", "private_message" } });
				Host.Frame();
				Assert.Equal(1, UIHome.numNewMessages);
				Assert.True(GM.Get().GetGUI(GUIType.HOME).screen.transform.Find("profileAlertImage").gameObject.activeSelf);
				SleepingPetAndAChestOpening();
				// Quitting with a sleeping pet and a waiting chest schedules the reminders.
				Host.Quit();
				var reminders = LocalNotificationsManager.Scheduled.ToDictionary(n => n.title, n => n.delay); // titles: keys without locale rows
				// The sleep reminder delay is 60 × gb_needs_adds_fatigue_sleep / 100, truncated to
				// int.
				Assert.Equal((int)(60f * DAO.game_balance.gb_needs_adds_fatigue_sleep.value / 100f), reminders["_notification_end_sleep_title"]);
				Assert.True(reminders.ContainsKey("_notification_cero_needs_title"));
				// The chest reminder delay is its remaining wait: up to 10 seconds under an hour.
				Assert.InRange(reminders["_notification_chest_ready_title"], 3590, 3600);
			});
		}

		[Fact]
		public void TheNotificationSwitchIsSavedAndSentAndWhileOffNothingIsScheduled()
		{
			ReturningPlayer(run =>
			{
				Account account = run.Server.Accounts[Me.id];
				OpenSettings();
				GameRun.Press(Settings, "NotificationsButton");
				Assert.Equal("buttonRedSprite", Switch("NotificationsButton"));
				// Switching off writes NotificationsEnabled as 0. After Send, the server's
				// notifications_enabled setting is "0".
				Assert.Equal(0, PlayerPrefs.GetInt("NotificationsEnabled"));
				Send();
				Assert.True(run.Until(() => account.Settings.ContainsKey("notifications_enabled") && account.Settings["notifications_enabled"] == "0", 2f));
				GameRun.Press(Settings, "NotificationsButton");
				Assert.Equal("buttonGreenSprite", Switch("NotificationsButton"));
				Send();
				Assert.True(run.Until(() => account.Settings["notifications_enabled"] == "1", 2f));
				// Left off when quitting, so no reminder is scheduled even with a sleeping pet and
				// a waiting chest.
				GameRun.Press(Settings, "NotificationsButton");
				SleepingPetAndAChestOpening();
				Host.Quit();
				Assert.Empty(LocalNotificationsManager.Scheduled);
			});
		}

		// The promo and report servers the game's WWW requests name are answered by the server stand-in, as a host sets it.
		static void OutsideHosts(GameRun run, Action job)
		{
			// Cleared in finally so later tests get no leftover host even if the job fails.
			Environment.SetEnvironmentVariable("PETGAME_WWW", run.Server.BaseUrl);
			try { job(); } finally { Environment.SetEnvironmentVariable("PETGAME_WWW", null); }
		}

		static void Report(string text)
		{
			// Opens the report panel, types the text and sends it.
			GameRun.Press(Settings, "SupportButton");
			GameRun.Press(Settings, "ReportPanel/Input", text);
			GameRun.Press(Settings, "ReportPanel/SendButton");
		}

		[Fact]
		public void ASupportReportIsPostedWithTheRecentLogAndAcknowledged()
		{
			ReturningPlayer(run => OutsideHosts(run, () =>
			{
				OpenSettings();
				Report("The pet will not eat");
				// A sent report closes the panel and shows an alert. The server gets exactly one
				// form.
				Assert.False(Settings.transform.Find("ReportPanel").gameObject.activeSelf);
				Assert.NotNull(Screen(GUIType.ALERTTEXT));
				Assert.True(run.Until(() => run.Server.Reports.Count == 1, 2f));
				var form = run.Server.Reports[0];
				Assert.Equal("The pet will not eat", form["description"]);
				Assert.Equal("Ana", form["user"]);
				// The email field carries the account's userid.
				Assert.Equal(Me.userid, form["email"]);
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
				// The panel stays open, no alert is shown, and nothing is sent.
				Assert.True(Settings.transform.Find("ReportPanel").gameObject.activeSelf);
				Assert.Null(Screen(GUIType.ALERTTEXT));
				// This code closes the settings and opens pet selection with three pets.
				Report("imacheater");
				Assert.Null(Screen(GUIType.SETUPSCREEN));
				Assert.Equal(3, GM.Get().GetGUI(GUIType.SELECTTUBI).screen.GetComponentsInChildren<UISelectTubiBox>(true).Length); // pet 4 is not available
				OpenSettings();
				// Padded and mixed case, it still turns on imatester mode. The game then returns
				// to the splash screen and loads the house again.
				Report("  ImATester ");
				Assert.True(ServerController._instance.imatester);
				Assert.True(run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name, 2f));
				Assert.True(run.Until(() => GameRun.InHouse));
				run.Until(() => false, 1f);
				// None of the three texts reached the server as a report.
				Assert.Empty(run.Server.Reports);
			}));
		}

		static GameObject PromoPanel { get { return Banner.promoPanel; } }

		// The promo server offers `promos`; the game was installed `hours` ago and starts.
		static void Offer(GameRun run, int hours, params Promo[] promos)
		{
			run.Server.Promos.Clear();
			run.Server.Promos.AddRange(promos);
			// The install time is written `hours` back in local time, in the format the game
			// reads.
			PlayerPrefs.SetString("first_install_time", DateTime.Now.AddHours(-hours).ToString("yyyy/MM/dd HH:mm:ss"));
			run.Start();
			// After the splash screen appears, half a second lets the banner's image arrive.
			run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name);
			run.Until(() => false, 0.5f);
		}

		[Fact]
		public void ThePromoBannerShowsWhenItsImageArrivesAndOkOpensThePromotedGame()
		{
			using (GameRun run = new GameRun())
				OutsideHosts(run, () =>
				{
					Offer(run, 3, new Promo { Id = 7, Title = "New game", Description = "Try it", Url = "https://store.example/new-game" });
					Assert.True(PromoPanel.activeSelf);
					Assert.Equal("New game", Banner.titleText.text);
					Assert.Equal("Try it", Banner.descriptionText.text);
					GameRun.Press(Banner, "PromoPanel/OkButton");
					Assert.False(PromoPanel.activeSelf);
					// OK opens a URL carrying the banner id and a click action, and records the
					// banner as shown and seen.
					Assert.Contains("id_banner=7&id_producto=1&accion=click", Application.OpenedURLs.Last());
					Assert.Equal(1, PlayerPrefs.GetInt("CrossPromoShown7"));
					Assert.Equal("7", PlayerPrefs.GetString("CrossPromoBannersSeen"));
				});
		}

		[Fact]
		public void NoBannerWithoutAPromoInTheFirstTwoHoursOrWithinAnHourOfTheLast()
		{
			Promo[] promo = { new Promo { Id = 8, Url = "https://store.example/other-game" } }; // a link: the banner can be cancelled
			// Each start's install age in hours, matched to the comment at the assertion below.
			int[] hours = { 3, 1, 3, 3 };
			bool[] shown = new bool[4];
			using (GameRun run = new GameRun())
				OutsideHosts(run, () =>
				{
					// Each pass is a new start on the same data and server. A shown banner is
					// recorded and then cancelled.
					for (int i = 0; i < 4; i++)
						using (GameRun again = new GameRun(run.Data, run.Server))
						{
							Offer(again, hours[i], i == 0 ? new Promo[0] : promo);
							if (shown[i] = PromoPanel.activeSelf)
								GameRun.Press(Banner, "PromoPanel/CancelButton");
						}
				});
			Assert.Equal(new[] { false, false, true, false }, shown); // none offered; installed an hour ago; shown and cancelled; cancelled just now
		}

		/// <summary>
		/// Single throws unless exactly one server account has this nickname.
		/// </summary>
		static Account Owner(GameRun run, string nickname) { return run.Server.Accounts.Values.Single(a => a.Nickname == nickname); }

		// In the settings, the player signs in with Facebook (or Google); a sign-in starts the game again from the splash screen.
		static void SignIn(GameRun run, bool google = false)
		{
			if (Settings == null) OpenSettings(); // a sign-in that failed leaves them open
			GameRun.Press(Settings, google ? "GooglePanel/GoogleButton" : "FacebookButton");
			// Only if a new start reaches the splash screen within a second does this wait for the
			// house or the conflict window.
			if (run.Until(() => GameRun.Scene == TSScenes.SplashScreen.name, 1f))
				run.Until(() => GameRun.InHouse || Splash.conflictWindow.gameObject.activeSelf);
		}

		[Fact]
		public void SigningInBindsTheAccountAndAnotherDeviceGetsItBackFromTheAlreadyHaveAnAccountWindow()
		{
			ReturningPlayer(ana =>
			{
				// The Google user is set before signing in and is cleared in finally, so no later
				// test inherits it.
				PlayGamesPlatform.HostUser = "g-ana";
				try
				{
					SignIn(ana, google: true);
					Assert.True(GameRun.InHouse);
					Assert.Equal("g-ana", Owner(ana, "Ana").GoogleId);
					OpenSettings();
					Assert.Equal("buttonGreenSprite", Switch("GooglePanel/GoogleButton"));
					int pet = Pet.id;
					Host.Quit();
					// The new device has no signed-in user, so it stops at the nickname prompt.
					PlayGamesPlatform.HostUser = null;
					using (GameRun device = new GameRun(null, ana.Server))
					{
						device.Start();
						Assert.True(device.Until(() => GameRun.Prompt != null));
						GameRun.Press(Splash, "InputWindow/AlreadyHaveAccountButton");
						// Signing in from the already-have-an-account window loads the account
						// bound to that Google user.
						PlayGamesPlatform.HostUser = "g-ana";
						GameRun.Press(Splash.alreadyWindow, "GooglePanel/GoogleButton");
						Assert.True(device.Until(() => GameRun.InHouse));
						Assert.Equal("Ana", Me.nickname); // Ana's cloud save replaced the new device's data
						Assert.Equal(pet, Pet.id);
						Assert.Equal(2, Pet.stage);
					}
				}
				finally { PlayGamesPlatform.HostUser = null; }
			});
		}

		static UIAlertAccountConflict Conflict { get { return Splash.conflictWindow; } }

		// Ana signs in with Facebook at the start of her game; Bea, on another device, from her settings with the same user.
		static void Conflicting(Action<GameRun, int> job)
		{
			try
			{
				ReturningPlayer(ana =>
				{
					// The first sign-in happens with no Facebook user set, so neither switch turns
					// on.
					SignIn(ana);
					SignIn(ana, google: true); // no user named: nobody signs in, no new start
					Assert.True(GameRun.InHouse);
					Assert.Equal("buttonRedSprite", Switch("FacebookButton"));
					Assert.Equal("buttonRedSprite", Switch("GooglePanel/GoogleButton"));
					int id = Me.id;
					Host.Quit();
					// With the Facebook user set, scene 0's button binds it to this account on the
					// next start. FB.HostUser is cleared in finally.
					FB.HostUser = "fb-ana";
					using (GameRun again = new GameRun(ana.Data, ana.Server))
					{
						again.Start();
						GameRun.Press(UnityEngine.Object.FindObjectOfType<PreSplashScreen>(), "FacebookButton"); // scene 0's Facebook button
						Assert.True(again.Until(() => GameRun.InHouse));
					}
					Assert.Equal("fb-ana", ana.Server.Accounts[id].FacebookId);
					// A second player on the same server then signs in as the same Facebook user.
					// That user is already bound to the first account, so the conflict window
					// opens.
					ReturningPlayer(bea =>
					{
						SignIn(bea);
						Assert.True(Conflict.gameObject.activeSelf);
						job(bea, id);
					}, server: ana.Server, nickname: "Bea");
				});
			}
			finally { FB.HostUser = null; }
		}

		[Fact]
		public void ASignInHeldByAnotherAccountAsksWhichToKeepAndTheOtherAccountsSaveReplacesTheLocalOne()
		{
			Conflicting((bea, ana) =>
			{
				// Keeping the server account loads its save in place of the local one.
				GameRun.Press(Conflict, "Server");
				GameRun.Press(Splash.alertWindow, "AcceptButton");
				Assert.True(bea.Until(() => GameRun.InHouse));
				Assert.Equal(ana, Me.id);
				Assert.Equal("Ana", Me.nickname);
				Assert.Equal(ana, DAO.characters.currentChar.accounts_id);
			});
		}

		[Fact]
		public void WithNoNamedUserNobodySignsInAndKeepingTheLocalAccountMovesTheSignInToIt()
		{
			Conflicting((bea, ana) =>
			{
				// Cancelling the alert returns to the conflict window.
				GameRun.Press(Conflict, "Local");
				GameRun.Press(Splash.alertWindow, "CancelButton");
				Assert.True(Conflict.gameObject.activeSelf);
				GameRun.Press(Conflict, "Local");
				// Keeping the local account moves the Facebook id to it, and the first account
				// loses the binding.
				GameRun.Press(Splash.alertWindow, "AcceptButton");
				Assert.True(bea.Until(() => GameRun.InHouse));
				Assert.Equal("Bea", Me.nickname);
				Assert.Equal("fb-ana", Owner(bea, "Bea").FacebookId);
				Assert.Null(bea.Server.Accounts[ana].FacebookId);
			});
		}
	}
}
