/*
 * Tests each way the splash-screen login can fail. Each test puts the test server (run.Server)
 * into the state that causes the failure before GameRun.Start, then polls with Until for the alert
 * or the login prompt. Tests that need an existing account first play one GameRun through Player,
 * then build a second GameRun over its Data and Server, so the saved tables and the server's
 * accounts carry over. Alert and Message read the splash screen's alert, and the assertions
 * compare its text with locale literals or with the server's own message.
 */
using System.Collections.Generic;
using System.Reflection;
using DB;
using TMPro;
using UnityEngine;
using Xunit;

namespace GameTests
{
	// The login's error paths (GameMode_SplashScreen.processLogin), each from scene 0 with the server stand-in
	// in the state that causes it.
	public class LoginErrorTests
	{
		/// <summary>
		/// Gathers every engine log message once Listen has been called; the tests count or search
		/// these messages for request lines, retry lines and store-opening lines.
		/// </summary>
		readonly List<string> log = new List<string>();

		/// <summary>
		/// Null when there is no splash screen instance or when its alert window is inactive in the
		/// hierarchy, so Until(() =&gt; Alert != null) waits for the alert to be shown, not merely
		/// created.
		/// </summary>
		static UIAlertText Alert { get { UIAlertText w = UISplashScreen.m_instance != null ? UISplashScreen.m_instance.alertWindow : null; return w != null && w.gameObject.activeInHierarchy ? w : null; } }

		/// <summary>
		/// Reads the non-public instance field by reflection; it throws if the field is missing or
		/// is not a TextMeshProUGUI.
		/// </summary>
		static string Message(UIAlertText w) { return ((TextMeshProUGUI)typeof(UIAlertText).GetField("messageText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w)).text; }

		// The engine's log from here on (Host.Reset, in GameRun, drops earlier listeners).
		void Listen() { Application.logMessageReceived += (m, s, t) => log.Add(m); }

		// A player who has reached the house with a pet and quit; returns the account id.
		static int Player(GameRun first)
		{
			first.NewPlayer("Ana");
			Assert.True(GameRun.InHouse);
			// Read before Host.Quit, so the second run can find the same account on the server.
			int id = DAO.accounts.userAccount.id;
			Host.Quit();
			return id;
		}

		[Fact]
		public void AccountTheServerNoLongerKnowsIsWipedLocallyAndStartsAsNew()
		{
			using GameRun first = new GameRun();
			int id = Player(first);
			using GameRun run = new GameRun(first.Data, first.Server);
			// The server drops the account while the local tables still hold it. The first Until
			// confirms the local rows were loaded before the login answer; the prompt then appears
			// with both tables emptied.
			run.Server.ForgetAccount(id);
			run.Start();
			Assert.True(run.Until(() => DAO.accounts != null && DAO.accounts.fill().Count > 0, 1f));
			Assert.NotEmpty(DAO.characters.fill());
			Assert.True(run.Until(() => GameRun.Prompt != null));
			Assert.Empty(DAO.accounts.fill());
			Assert.Empty(DAO.characters.fill());
		}

		[Fact]
		public void BannedAccountGetsTheBanAlertWhoseButtonQuits()
		{
			using GameRun first = new GameRun();
			int id = Player(first);
			using GameRun run = new GameRun(first.Data, first.Server);
			// Only the flag on the server's record changes, and the local character rows are
			// checked to survive the ban.
			run.Server.Accounts[id].Banned = true;
			run.Start();
			Assert.True(run.Until(() => Alert != null));
			Assert.Equal(LocaleManager.getLiteral("_ui_server_account_banned"), Message(Alert));
			Assert.NotEmpty(DAO.characters.fill());
			GameRun.Press(Alert, "AcceptButton");
			Assert.True(run.Until(() => UISplashScreen.m_instance == null, 1f)); // quit: the objects are gone
		}

		[Fact]
		public void MaintenanceShowsTheServersMessageAndItsButtonLogsInAgain()
		{
			using GameRun run = new GameRun();
			// Maintenance is switched off again before the press, so the login that the button
			// starts succeeds and reaches the prompt.
			run.Server.Maintenance = true;
			run.Server.MaintenanceMessage = "Back at noon";
			run.Start();
			Assert.True(run.Until(() => Alert != null));
			Assert.Equal("Back at noon", Message(Alert));
			run.Server.Maintenance = false;
			GameRun.Press(Alert, "AcceptButton");
			Assert.True(run.Until(() => GameRun.Prompt != null));
			Assert.Null(Alert);
		}

		[Fact]
		public void AppOlderThanTheServerAllowsIsSentToTheStore()
		{
			using GameRun run = new GameRun();
			Listen();
			run.Server.MinAppVersion = 17; // the app is 16 (ServerController.appVersion)
			run.Start();
			Assert.True(run.Until(() => Alert != null));
			Assert.Equal(LocaleManager.getLiteral("_ui_new_version_alert_desc"), Message(Alert));
			// The store is opened only by the button: before the press, no log message begins with
			// Application.OpenURL.
			Assert.DoesNotContain(log, m => m.StartsWith("Application.OpenURL"));
			GameRun.Press(Alert, "AcceptButton");
			Assert.Contains(log, m => m.StartsWith("Application.OpenURL https://play.google.com/store/apps/"));
			// No local account is created on this path.
			Assert.Empty(DAO.accounts.fill());
		}

		[Fact]
		public void ServerVersionNewerThanTheAppSendsAPlayerToTheStoreAndNotToTheHouse()
		{
			using GameRun first = new GameRun();
			Player(first);
			using GameRun run = new GameRun(first.Data, first.Server);
			Listen();
			// Here the server's own version is raised above the app's, rather than its minimum; a
			// returning player is still kept out of the house.
			run.Server.AppVersion = 17;
			run.Start();
			Assert.True(run.Until(() => Alert != null));
			Assert.Equal(LocaleManager.getLiteral("_ui_new_version_alert_desc"), Message(Alert));
			GameRun.Press(Alert, "AcceptButton");
			Assert.Contains(log, m => m.StartsWith("Application.OpenURL https://play.google.com/store/apps/"));
			// Five simulated seconds after the press, the scene is still the splash screen.
			Host.RunSeconds(5f);
			Assert.Equal(TSScenes.SplashScreen.name, GameRun.Scene);
		}

		[Fact]
		public void LoginTheServerNeverAnswersIsSentFourTimesThenAlerted()
		{
			using GameRun run = new GameRun();
			// With the server stopped, no request is answered: four Login.php sends and three
			// REINTENTO retries are expected before the alert, whose text ends with the code E000.
			run.Server.Stop();
			Listen();
			run.Start();
			Assert.True(run.Until(() => Alert != null));
			Assert.Equal(4, log.FindAll(m => m.Contains("SEND URL") && m.Contains("Login.php")).Count);
			Assert.Equal(3, log.FindAll(m => m.StartsWith("REINTENTO")).Count);
			Assert.Equal(LocaleManager.getLiteral("_ui_server_connection_error_alert_desc") + " (E000)", Message(Alert));
			// Restarted before the press, so the login attempt that the accept button starts
			// reaches the prompt.
			run.Server.Start();
			GameRun.Press(Alert, "AcceptButton");
			Assert.True(run.Until(() => GameRun.Prompt != null));
		}
	}
}
