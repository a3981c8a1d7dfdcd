using System;
using System.Linq;
using DB;
using GameServer;
using TMPro;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// The social jobs from the house, each from scene 0 for a player past the tutorial, with other players
	// on the server stand-in: elo ranking and tiers, the own profile and inbox, friends, daily gifts.
	public class SocialJobsTests
	{
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }
		static string Text(Component c, string path) { return c.transform.Find(path).GetComponent<TextMeshProUGUI>().text; }
		static void Tap(Component c, string path) { c.transform.Find(path).GetComponent<Button>().onClick.Invoke(); }
		static Account Me(GameRun run) { return run.Server.Accounts[DAO.accounts.userAccount.id]; }

		// Ana (elo `elo`), past the tutorial with a pet at level 3, starts the game again and is in the house.
		static void Player(Action<GameRun> job, int elo = 105, Action<Server, Account> before = null)
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				Host.Quit();
				foreach (Ccharacters c in DAO.characters.fill()) { c.stage = 2; c.level = 3; }
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				DAO.saveGame();
				Me(first).Elo = Me(first).MaxElo = elo;
				if (before != null) before(first.Server, Me(first));
				using (GameRun run = new GameRun(first.Data, first.Server))
				{
					run.Start();
					Assert.True(run.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(run);
				}
			}
		}

		// Another player the server holds, with a pet at level 4.
		static Account Other(GameRun run, string nick, int elo, int visible = 1)
		{
			Account a = new Account { Id = 100 + run.Server.Accounts.Count, Nickname = nick, Elo = elo, MaxElo = elo, Visible = visible };
			a.UserId = a.Id.ToString("D8");
			a.Characters.Add(new Character { Id = 1000 + a.Id, YoutuberId = 3, Level = 4, Stage = 2 });
			run.Server.Accounts[a.Id] = a;
			return a;
		}

		static void Wait(GameRun run, float s = 0.5f) { run.Until(() => false, s); }

		static UIUserProfile OpenProfile(GameRun run)
		{
			((UIHome)Screen(GUIType.HOME)).OnProfile();
			Wait(run);
			return (UIUserProfile)Screen(GUIType.USERPROFILEEXTENDED);
		}

		static UIUserProfileInbox[] Inbox(UIUserProfile p) { return p.inboxPanel.content.GetComponentsInChildren<UIUserProfileInbox>(); }
		static string Subject(UIUserProfileInbox row) { return Text(row, "subjectText"); }
		static void Accept() { ((UIAlertText)Screen(GUIType.ALERTTEXT)).OnButtonAccept(); }

		static void Gift(Server server, Account to, string link, string data = "")
		{
			server.Send(to, new Message { Type = (int)Notificationtype.gift, Link = link, DataReference = data, Title = link });
		}

		[Fact]
		public void TheProfileInboxReadsDeletesAndClaimsMessagesAndTheHomeScreenCountsTheNewOnes()
		{
			Player(run =>
			{
				Assert.Equal(3, UIHome.numNewMessages);
				Assert.True(Screen(GUIType.HOME).transform.Find("profileAlertImage").gameObject.activeSelf);
				UIUserProfile profile = OpenProfile(run);
				Assert.IsType<StateProfile>(GameMode_Base.Get().Player.getCurrentState());
				Assert.Equal(new[] { "News", "tier_reward", "level_cap_reward" }, Inbox(profile).Select(Subject));
				Assert.Equal("(3)", Text(profile, "totalMessages"));

				Tap(Inbox(profile)[0], "openButton");
				UIMessageInside message = (UIMessageInside)Screen(GUIType.NOTIFICATION);
				Assert.Equal("Read this", message.message.text);
				Assert.Equal(2, UIHome.numNewMessages);
				message.OnDescriptionLinkSelection("https://example.com/news", "here", 0);
				Assert.Equal("https://example.com/news", Application.OpenedURLs.Last());
				message.deleteButton.onClick.Invoke();
				Accept();
				Wait(run);
				Assert.Null(Screen(GUIType.NOTIFICATION));
				Assert.Equal(2, Inbox(profile).Length);

				int hard = DAO.accounts.userAccount.hmoney;
				Tap(Inbox(profile)[0], "openButton");
				((UIMessageInside)Screen(GUIType.NOTIFICATION)).successButton.onClick.Invoke(); // claim the tier 2 reward
				Wait(run);
				Assert.Equal(hard + 10, DAO.accounts.userAccount.hmoney);
				Assert.Equal(2, GameMode_Base.Get().DataManager.inventory.TotalStock(1, Itemtype.MATERIAL));
				Assert.Equal(hard + 10, Me(run).HMoney);
				Assert.Equal(new[] { "level_cap_reward" }, Me(run).Inbox.Select(m => m.Title));
				Assert.Equal(new[] { "level_cap_reward" }, Inbox(profile).Select(Subject));
				Assert.Equal("(1)", Text(profile, "totalMessages"));
			}, before: (server, me) =>
			{
				server.Send(me, new Message { Type = (int)Notificationtype.system_news, Title = "News", Text = "Read this" });
				Gift(server, me, "tier_reward", "2");
				Gift(server, me, "level_cap_reward");
			});
		}

		[Fact]
		public void TheEloRankingListsThePlayersGloballyAndInThePlayersTierAndOpensTheirProfilesAndTiers()
		{
			Player(run =>
			{
				Other(run, "Fay", 500); Other(run, "Dan", 400, visible: 0); Other(run, "Bea", 250); Other(run, "Cid", 110); Other(run, "Gus", 108); Other(run, "Hal", 101); Other(run, "Eve", 50);
				((HUD)Screen(GUIType.HUD)).OnEloButton();
				Wait(run);
				UIRanking ranking = (UIRanking)Screen(GUIType.ELORANK);
				Assert.IsType<StateEloRank>(GameMode_Base.Get().Player.getCurrentState());
				Assert.Equal(new[] { "Fay", "Bea", "Cid" }, new[] { 1, 2, 3 }.Select(i => Text(ranking, "Podium" + i + "/Name")));
				UIRankingItem[] rows = ranking.GetComponentsInChildren<UIRankingItem>();
				Assert.Equal(new[] { "4 Gus", "5 Ana", "6 Hal", "7 Eve" }, rows.Select(r => Text(r, "positionText") + " " + Text(r, "nameText")));
				Assert.Equal(180, rows[1].GetComponent<LayoutElement>().minHeight); // the player's row, centred
				Assert.Equal(2 / 3f, ranking.transform.Find("List").GetComponent<ScrollRect>().normalizedPosition.y, 3);

				ranking.setLocalRanking(); // tier 2: 101..300
				Wait(run);
				Assert.Equal(new[] { "Bea", "Cid", "Gus" }, new[] { 1, 2, 3 }.Select(i => Text(ranking, "Podium" + i + "/Name")));
				Assert.Equal(new[] { "Ana", "Hal" }, ranking.GetComponentsInChildren<UIRankingItem>().Select(r => Text(r, "nameText")));

				Tap(ranking, "Podium1");
				Wait(run);
				UIProfile profile = (UIProfile)Screen(GUIType.USERPROFILE);
				Assert.True(profile.gameObject.activeSelf);
				Assert.Equal("Bea", Text(profile, "tubiTagText"));
				Assert.Equal("Pet 2", Text(profile, "tubiNameText"));
				profile.CloseScreen();
				Wait(run);
				Assert.IsType<StateEloRank>(GameMode_Base.Get().Player.getCurrentState());

				ranking.transform.Find("tierButton").GetComponent<Button>().onClick.Invoke();
				Wait(run);
				UIRankingTier tiers = (UIRankingTier)Screen(GUIType.ELORANKTIER);
				Assert.Equal(3, tiers.parentTiers.childCount);
				Assert.Equal(1, tiers.scrollSnap.CurrentPage);
				Assert.False(tiers.backToTier.gameObject.activeSelf);
				tiers.CloseScreen();
				ranking.CloseScreen();
				Wait(run);
				Assert.IsType<StateIdle>(GameMode_Base.Get().Player.getCurrentState());
			});
		}
	}
}
