/*
 * Drives the house's social screens end to end through GameRun, with the tests reading and
 * changing server-side Account records directly. Player makes a new account, edits its saved rows,
 * sets its elo on the server and runs an optional before callback. That callback fills server
 * state such as other accounts or inbox messages before a second run over the same data loads it.
 * Inside a job, Other adds accounts mid-run, Press and Wait drive buttons and frames, and each
 * assertion compares UI text or client DAO values with the matching server Account (Me).
 */
using System;
using System.Linq;
using DB;
using Facebook.Unity;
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
		/// <summary>
		/// Returns null for a screen that is not open, so tests can assert a closed screen with
		/// Assert.Null.
		/// </summary>
		static UIScreenBase Screen(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen : null; }
		static string Text(Component c, string path) { return c.transform.Find(path).GetComponent<TextMeshProUGUI>().text; }
		/// <summary>
		/// Finds the server's record of the player by the client account's id.
		/// </summary>
		static Account Me(GameRun run) { return run.Server.Accounts[DAO.accounts.userAccount.id]; }

		// Ana (elo `elo`), past the tutorials with a pet at level 3, starts the game again and is in the house.
		static void Player(Action<GameRun> job, int elo = 105, Action<Server, Account> before = null)
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				Host.Quit();
				foreach (Ccharacters c in DAO.characters.fill()) { c.stage = 2; c.level = 3; }
				DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;
				DAO.account_progress.getByid("ap_tutorial").value = DAO.tutorial.numtutorials() + 1; // and the duel tutorials: the HUD shows the rank button
				DAO.accounts.userAccount.tutorial_cards = 1;
				DAO.saveGame();
				// Elo and MaxElo are set on the server record after the save, so the second run
				// reads the rank from the server.
				Me(first).Elo = Me(first).MaxElo = elo;
				// The before callback runs between the two runs. Messages it sends are waiting in
				// the server inbox when the client starts and counts its new messages.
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
			// Ids come from the number of accounts held: with only the player present, the first
			// Other gets 101 and the next 102.
			Account a = new Account { Id = 100 + run.Server.Accounts.Count, Nickname = nick, Elo = elo, MaxElo = elo, Visible = visible };
			// UserId is the Id padded to eight digits, for example 101 becomes "00000101";
			// searches and pushes use this form.
			a.UserId = a.Id.ToString("D8");
			// The pet's Id is 1000 plus the account Id, for example 1101, so pets of different
			// accounts never share an id.
			a.Characters.Add(new Character { Id = 1000 + a.Id, YoutuberId = 3, Level = 4, Stage = 2 });
			run.Server.Accounts[a.Id] = a;
			return a;
		}

		/// <summary>
		/// A predicate that is always false makes Until run s seconds of frames, letting server
		/// replies and screen changes land.
		/// </summary>
		static void Wait(GameRun run, float s = 0.5f) { run.Until(() => false, s); }

		static UIUserProfile OpenProfile(GameRun run)
		{
			GameRun.Press(Screen(GUIType.HOME), "ProfileButton");
			Wait(run);
			return (UIUserProfile)Screen(GUIType.USERPROFILEEXTENDED);
		}

		/// <summary>
		/// Returns the inbox rows shown at the time of the call, so tests call it again after any
		/// read, delete or claim.
		/// </summary>
		static UIUserProfileInbox[] Inbox(UIUserProfile p) { return p.inboxPanel.content.GetComponentsInChildren<UIUserProfileInbox>(); }
		static string Subject(UIUserProfileInbox row) { return Text(row, "subjectText"); }
		static void Accept() { GameRun.Press(Screen(GUIType.ALERTTEXT), "AcceptButton"); }

		static void Gift(Server server, Account to, string link, string data = "")
		{
			// For a gift, Link names the reward kind and DataReference carries its parameter (for
			// example "3" for the tier reward); Title repeats the link, so the inbox subject shows
			// the kind.
			server.Send(to, new Message { Type = (int)Notificationtype.gift, Link = link, DataReference = data, Title = link });
		}

		[Fact]
		public void TheProfileInboxReadsDeletesAndClaimsMessagesAndTheHomeScreenCountsTheNewOnes()
		{
			Player(run =>
			{
				// All three messages sent in before count as new and light the profile alert on
				// the home screen.
				Assert.Equal(3, UIHome.numNewMessages);
				Assert.True(Screen(GUIType.HOME).transform.Find("profileAlertImage").gameObject.activeSelf);
				UIUserProfile profile = OpenProfile(run);
				Assert.IsType<StateProfile>(GameMode_Base.Get().Player.getCurrentState());
				Assert.Equal(new[] { "News", "tier_reward", "level_cap_reward" }, Inbox(profile).Select(Subject));
				Assert.Equal("(3)", Text(profile, "totalMessages"));

				// Opening the first message marks it read, so the new count drops from 3 to 2.
				GameRun.Press(Inbox(profile)[0], "OpenButton");
				UIMessageInside message = (UIMessageInside)Screen(GUIType.NOTIFICATION);
				Assert.Equal("Read <link=\"https://example.com/news\">here</link>", message.message.text);
				Assert.Equal(2, UIHome.numNewMessages);
				// Presses the link text inside the message, which opens its URL.
				GameRun.Press(message, "Message", "here");
				Assert.Equal("https://example.com/news", Application.OpenedURLs.Last());
				// Deleting asks for confirmation through the ALERTTEXT screen, accepted by Accept.
				GameRun.Press(message, "DeleteButton");
				Accept();
				Wait(run);
				Assert.Null(Screen(GUIType.NOTIFICATION));
				Assert.Equal(2, Inbox(profile).Length);

				int hard = DAO.accounts.userAccount.hmoney;
				GameRun.Press(Inbox(profile)[0], "OpenButton");
				GameRun.Press(Screen(GUIType.NOTIFICATION), "SuccessButton"); // claim the tier 3 reward
				Wait(run);
				// The tier 3 reward adds 15 hard currency on both sides, along with materials
				// whose stock matches the server's item counts.
				Assert.Equal(hard + 15, DAO.accounts.userAccount.hmoney);
				Assert.Equal(hard + 15, Me(run).HMoney);
				foreach (var (id, amount, quality) in new[] { (1, 3, "common"), (3, 1, "rare"), (5, 1, "epic") }) // the same materials on both sides
					Assert.Equal((amount, amount, quality), (GameMode_Base.Get().DataManager.inventory.TotalStock(id, Itemtype.MATERIAL), Me(run).Items[(1, id)], DAO.material_items.getByid(id).quality));
				Assert.Equal(new[] { "level_cap_reward" }, Me(run).Inbox.Select(m => m.Title));
				Assert.Equal(new[] { "level_cap_reward" }, Inbox(profile).Select(Subject));
				Assert.Equal("(1)", Text(profile, "totalMessages"));

				GameRun.Press(Inbox(profile)[0], "OpenButton");
				GameRun.Press(Screen(GUIType.NOTIFICATION), "SuccessButton"); // the reward of the player's tier (2)
				Wait(run);
				// Claiming the second reward adds 10 more (25 in all) and 2 more of material 1 (3
				// + 2 = 5), and empties the server inbox.
				Assert.Equal(hard + 25, DAO.accounts.userAccount.hmoney);
				Assert.Equal(5, GameMode_Base.Get().DataManager.inventory.TotalStock(1, Itemtype.MATERIAL));
				Assert.Empty(Me(run).Inbox);
			}, before: (server, me) =>
			{
				server.Send(me, new Message { Type = (int)Notificationtype.system_news, Title = "News", Text = "Read <link=\"https://example.com/news\">here</link>" });
				Gift(server, me, "tier_reward", "3");
				Gift(server, me, "level_cap_reward");
			});
		}

		[Fact]
		public void TheEloRankingListsThePlayersGloballyAndInThePlayersTierAndOpensTheirProfilesAndTiers()
		{
			Player(run =>
			{
				// Dan is invisible: in no list
				Other(run, "Fay", 500); Other(run, "Dan", 400, visible: 0); Other(run, "Bea", 250); Other(run, "Cid", 110); Other(run, "Gus", 108); Other(run, "Hal", 101); Other(run, "Eve", 50);
				GameRun.Press(Screen(GUIType.HUD), "EloButton");
				Wait(run);
				UIRanking ranking = (UIRanking)Screen(GUIType.ELORANK);
				Assert.IsType<StateEloRank>(GameMode_Base.Get().Player.getCurrentState());
				Assert.Equal(new[] { "Fay", "Bea", "Cid" }, new[] { 1, 2, 3 }.Select(i => Text(ranking, "Podium" + i + "/Name")));
				UIRankingItem[] rows = ranking.GetComponentsInChildren<UIRankingItem>();
				Assert.Equal(new[] { "4 Gus", "5 Ana", "6 Hal", "7 Eve" }, rows.Select(r => Text(r, "positionText") + " " + Text(r, "nameText")));
				// The player's row is taller than the others, and the list is scrolled so that
				// this row, second of four, sits mid-view.
				Assert.Equal(180, rows[1].GetComponent<LayoutElement>().minHeight); // the player's row, centred
				Assert.Equal(2 / 3f, ranking.transform.Find("List").GetComponent<ScrollRect>().normalizedPosition.y, 3);

				GameRun.Press(ranking, "LocalButton"); // tier 2: 101..300
				Wait(run);
				// Within 101..300 Fay and Eve drop out: Bea, Cid and Gus take the podium, and the
				// player and Hal are left as rows.
				Assert.Equal(new[] { "Bea", "Cid", "Gus" }, new[] { 1, 2, 3 }.Select(i => Text(ranking, "Podium" + i + "/Name")));
				Assert.Equal(new[] { "Ana", "Hal" }, ranking.GetComponentsInChildren<UIRankingItem>().Select(r => Text(r, "nameText")));

				GameRun.Press(ranking, "Podium1");
				Wait(run);
				UIProfile profile = (UIProfile)Screen(GUIType.USERPROFILE);
				Assert.True(profile.gameObject.activeSelf);
				Assert.Equal("Bea", Text(profile, "tubiTagText"));
				Assert.Equal("Pet 2", Text(profile, "tubiNameText"));
				GameRun.Press(profile, "AddFriendButton"); // Bea accepts requests: she gets one from Ana
				Wait(run);
				Assert.False(profile.transform.Find("AddFriendButton").gameObject.activeSelf);
				// The friend request lands in Bea's server inbox with the player's nickname as
				// sender, and the add button hides.
				Assert.Equal(new[] { "Ana" }, run.Server.Accounts.Values.First(a => a.Nickname == "Bea").Inbox.Select(m => m.SenderNickname));
				GameRun.Press(profile, "CloseButton");
				Wait(run);
				// Closing a profile opened from the ranking returns to StateEloRank, not to the
				// house.
				Assert.IsType<StateEloRank>(GameMode_Base.Get().Player.getCurrentState());

				GameRun.Press(ranking, "TierButton");
				Wait(run);
				UIRankingTier tiers = (UIRankingTier)Screen(GUIType.ELORANKTIER);
				Assert.Equal(3, tiers.parentTiers.childCount);
				// The tier screen opens on page 1; backToTier shows only while another page is in
				// view, and pressing it returns to page 1.
				Assert.Equal(1, tiers.scrollSnap.CurrentPage);
				Assert.False(tiers.backToTier.gameObject.activeSelf);
				GameRun.Press(tiers, "Snap/Next");
				Assert.True(tiers.backToTier.gameObject.activeSelf);
				GameRun.Press(tiers, "BackToTierButton");
				Wait(run, 0.1f);
				Assert.Equal(1, tiers.scrollSnap.CurrentPage);
				Assert.False(tiers.backToTier.gameObject.activeSelf);
				GameRun.Press(tiers, "CloseButton");
				GameRun.Press(ranking, "CloseButton");
				Wait(run);
				Assert.IsType<StateIdle>(GameMode_Base.Get().Player.getCurrentState());
			});
		}

		[Fact]
		public void APlayerLastInTheRankingAndTiedAtZeroFansSeesTheirOwnRowOnBothTabs()
		{
			Player(run =>
			{
				// With elo 0, Fay, Hal and Eve take the podium, and Bea and the player, both at 0,
				// follow as rows 4 and 5 with Bea first.
				Other(run, "Fay", 500); Other(run, "Hal", 80); Other(run, "Eve", 50); Other(run, "Bea", 0);
				GameRun.Press(Screen(GUIType.HUD), "EloButton");
				Wait(run);
				UIRanking ranking = (UIRanking)Screen(GUIType.ELORANK);
				Func<string[]> rows = () => ranking.GetComponentsInChildren<UIRankingItem>().Select(r => Text(r, "positionText") + " " + Text(r, "nameText")).ToArray();
				Assert.Equal(new[] { "4 Bea", "5 Ana" }, rows());
				GameRun.Press(ranking, "LocalButton"); // tier 1: Hal, Eve, Bea and Ana
				Wait(run);
				// Tier 1 holds Hal, Eve, Bea and the player, so the podium takes three of them and
				// the player's row is fourth.
				Assert.Equal(new[] { "4 Ana" }, rows());
				GameRun.Press(ranking, "GlobalButton");
				Wait(run);
				Assert.Equal(new[] { "4 Bea", "5 Ana" }, rows());
			}, elo: 0);
		}

		static UISocialRankingTubisBox[] Pets(UIScreenBase social) { return social.GetComponentsInChildren<UISocialRankingTubisBox>(); }

		[Fact]
		public void TheSocialRankingFromTheHouseLikesAPetOnceADayAndFollowsAndUnfollowsIt()
		{
			Player(run =>
			{
				// Cid's pet is given 3 likes so it sorts ahead of Bea's, which has 0.
				Character bea = Other(run, "Bea", 250).Characters[0], cid = Other(run, "Cid", 110).Characters[0];
				cid.Likes = 3;
				GameRun.Press(Screen(GUIType.HOME), "SocialButton");
				Wait(run);
				Assert.IsType<StateSocialRank>(GameMode_Base.Get().Player.getCurrentState());
				UIScreenBase social = Screen(GUIType.SOCIALRANK);
				Assert.Equal(new[] { "Cid 3", "Bea 0" }, Pets(social).Select(p => Text(p, "Active/Name") + " " + Text(p, "Active/Like/Count")));

				// Liking Bea's pet from the list raises its count to 1 and disables the like
				// button for the day.
				GameRun.Press(Pets(social)[1], "Active/Like");
				Assert.Equal("1", Text(Pets(social)[1], "Active/Like/Count"));
				Assert.False(Pets(social)[1].transform.Find("Active/Like").GetComponent<Button>().interactable);
				GameRun.Press(Pets(social)[1], "Active");
				UIScreenBase info = Screen(GUIType.SOCIALTUBIINFO);
				Assert.False(social.gameObject.activeSelf);
				Assert.Equal("Pet 2", Text(info, "Name"));
				GameRun.Press(info, "Like"); // the panel checks the day's cap only: the server takes no second like
				GameRun.Press(info, "Follow");
				Wait(run);
				// Only one like reaches the server, and the follow is stored in the player's
				// Following list.
				Assert.Equal(1, bea.Likes);
				Assert.Equal(new[] { bea.Id }, Me(run).Following);
				// The follow label switches to the stop-follow text, shown here as its
				// localisation key.
				Assert.Equal("_ui_social_stopfollow", Text(info, "Follow/Text"));
				GameRun.Press(info, "CloseButton");

				// FollowingButton lists only followed pets; pressing Follow a second time
				// unfollows, after which the list is empty.
				GameRun.Press(social, "FollowingButton");
				Wait(run);
				Assert.Equal(new[] { "Bea" }, Pets(social).Select(p => Text(p, "Active/Name")));
				GameRun.Press(Pets(social)[0], "Active");
				info = Screen(GUIType.SOCIALTUBIINFO);
				GameRun.Press(info, "Follow");
				Wait(run);
				Assert.Empty(Me(run).Following);
				GameRun.Press(info, "CloseButton");
				GameRun.Press(social, "FollowingButton");
				Wait(run);
				Assert.Empty(Pets(social));
				GameRun.Press(social, "CloseButton");
				Wait(run);
				Assert.IsType<StateIdle>(GameMode_Base.Get().Player.getCurrentState());
			});
		}

		static UIFriends ShowFriends(UIUserProfile profile, GameRun run)
		{
			GameRun.Press(profile, "FriendsTab");
			Wait(run);
			return profile.Friends.GetComponent<UIFriends>();
		}

		static UIFriendsItem[] Rows(UIFriends friends) { return friends.GetComponentsInChildren<UIFriendsItem>(); }
		/// <summary>
		/// Joins row names with a "?" after each unconfirmed friend, for example "Bea Cid? Ana".
		/// </summary>
		static string Names(UIFriends friends) { return string.Join(" ", Rows(friends).Select(r => r.nameText.text + (r.friend.confirmed == 1 ? "" : "?"))); }

		// Bea (elo 250) has asked Ana to be her friend: a request in Ana's inbox.
		static Account Asked(Server server, Account me)
		{
			// Bea gets the fixed Id 50 with a matching UserId, and her entry for the player leaves
			// Confirmed at its default.
			Account bea = new Account { Id = 50, UserId = "00000050", Nickname = "Bea", Elo = 250 };
			server.Accounts[50] = bea;
			bea.Friends.Add(new Friend { Id = me.Id });
			// The request's DataReference carries Bea's UserId.
			server.Send(me, new Message { Type = (int)Notificationtype.friends, Sender = 50, SenderNickname = "Bea", DataReference = bea.UserId });
			return bea;
		}

		// Friends of Ana's; Gus is asked by her and has not answered yet.
		static void Friends(Server server, Account me, params Account[] others)
		{
			foreach (Account o in others)
			{
				// The account nicknamed Gus gets Confirmed 0 on the player's side only, with no
				// entry back; every other account is confirmed both ways.
				int yes = o.Nickname == "Gus" ? 0 : 1;
				me.Friends.Add(new Friend { Id = o.Id, Confirmed = yes });
				if (yes == 1) o.Friends.Add(new Friend { Id = me.Id, Confirmed = 1 });
			}
		}

		[Fact]
		public void APlayerAcceptsAFriendRequestInTheInboxAndAddsAnotherFoundByTheirId()
		{
			// Both accounts are assigned by the before callback, which runs before the job reads
			// them.
			Account bea = null, cid = null;
			Player(run =>
			{
				UIUserProfile profile = OpenProfile(run);
				GameRun.Press(Inbox(profile)[0], "OpenButton");
				GameRun.Press(Screen(GUIType.NOTIFICATION), "SuccessButton");
				Wait(run);
				Assert.Empty(Inbox(profile));
				// Accepting the request sets Confirmed to 1 on both accounts' entries and removes
				// the message from the inbox.
				Assert.Equal(1, bea.Friends.Single().Confirmed);
				Assert.Equal(1, Me(run).Friends.Single().Confirmed);

				UIFriends friends = ShowFriends(profile, run);
				GameRun.Press(friends, "AddFriendButton");
				UIAddFriends add = (UIAddFriends)Screen(GUIType.ADDFRIENDS);
				// With cid.Id 51 the typed text is "ID: 0000-0051", the player-facing form of
				// UserId "00000051".
				GameRun.Press(add, "PlayerToSearch", "ID: 0000-00" + cid.Id);
				GameRun.Press(add, "SearchButton");
				Wait(run);
				Assert.True(add.transform.Find("playerFound").gameObject.activeSelf);
				Assert.Empty(Me(run).Inbox); // the answered request, deleted (queued until this search went)
				Assert.Equal(new[] { "_ui_friends_message_subject" }, cid.Inbox.Select(m => m.Title));
				// Bea is confirmed, Cid is pending after the search's request, and the player's
				// own row comes last.
				Assert.Equal("Bea Cid? Ana", Names(friends));

				GameRun.Press(add, "FbLinkButton"); // not signed in to Facebook: the link and sync buttons stay
				GameRun.Press(friends, "SyncFacebookButton");
				Wait(run);
				Assert.True(add.transform.Find("FbLinkButton").gameObject.activeSelf);
				Assert.True(friends.transform.Find("SyncFacebookButton").gameObject.activeSelf);
				try
				{
					// FB.HostUser is reset in the finally block, so a failed assertion cannot
					// leave later tests signed in.
					FB.HostUser = "fb-ana"; // signed in: the invite button in the link's place
					GameRun.Press(add, "FbLinkButton");
					Wait(run);
					Assert.False(add.transform.Find("FbLinkButton").gameObject.activeSelf);
					GameRun.Press(add, "FbInviteButton");
				}
				finally { FB.HostUser = null; }
				GameRun.Press(add, "ShareAppButton");
				// The share intent's EXTRA_TEXT carries the player's own id in the dashed form,
				// followed by a link.
				Assert.Equal("Add me: 0000-0001\nhttps://example.com/petgame", AndroidJavaObject.StartedActivities.Last().Extras["EXTRA_TEXT"]);
			}, before: (server, me) =>
			{
				bea = Asked(server, me);
				cid = new Account { Id = 51, UserId = "00000051", Nickname = "Cid", Elo = 110 };
				server.Accounts[51] = cid;
			});
		}

		[Fact]
		public void TheFriendsListSortsByEloFiltersTheOnlineOnesSavesThePrivacySwitchesAndOpensAndDeletesAFriend()
		{
			Player(run =>
			{
				Account bea = Other(run, "Bea", 250), cid = Other(run, "Cid", 110), gus = Other(run, "Gus", 108);
				// A LastSeen of the current time marks Bea as online.
				bea.LastSeen = DateTimeOffset.UtcNow.ToUnixTimeSeconds(); // online
				// Bea's first deck gets cards 5 and 1, which her profile later shows as the card
				// frames checked below.
				bea.Decks[0].AddRange(new[] { 5, 1 });
				Friends(run.Server, Me(run), cid, bea, gus);
				UIFriends friends = ShowFriends(OpenProfile(run), run);
				Assert.Equal((0, 0), (DAO.accounts.userAccount.requests, Me(run).Requests)); // a new account's requests switch: off on both sides
				// Rows sort by elo (Bea 250, Cid 110, Gus 108), and the player's own row comes
				// last.
				Assert.Equal("Bea Cid Gus? Ana", Names(friends));
				// Gus is left out of the online count because he is unconfirmed, which gives one
				// online of two confirmed friends.
				Assert.Equal("(1/2)", Text(friends, "friends_online")); // online of the confirmed friends
				GameRun.Press(friends, "OnlineFilterButton");
				Assert.Equal("Bea", Names(friends));

				GameRun.Press(friends, "SettingsButton");
				GameRun.Press(friends, "SettingsPanel/VisibleButton");
				GameRun.Press(friends, "SettingsPanel/RequestsButton");
				GameRun.Press(friends, "SettingsPanel/DuelsButton");
				Wait(run);
				Caccounts me = DAO.accounts.getByid(DAO.accounts.userAccount.id);
				Assert.Equal((0, 1, 0), (me.visible, me.requests, me.allow_duels)); // each switch flips the player's value
				Assert.Equal((0, 1, 0), (Me(run).Visible, Me(run).Requests, Me(run).AllowDuels));
				// With duels switched off, Bea's row can no longer be challenged.
				Assert.False(Rows(friends)[0].duelFriendButton.interactable);

				GameRun.Press(Rows(friends)[0], ""); // Bea's row
				Wait(run);
				UIProfile profile = (UIProfile)Screen(GUIType.USERPROFILE);
				Assert.Equal("Bea", Text(profile, "tubiTagText"));
				Assert.Equal("1", Text(profile, "tubiNumText"));
				Assert.Equal("tubiQualitySprite", profile.transform.Find("DeckPanel/Card1/Frame").GetComponent<Image>().sprite.name);
				Assert.Equal("commonQualitySprite", profile.transform.Find("DeckPanel/Card2/Frame").GetComponent<Image>().sprite.name);
				// Deleting, once confirmed, removes Bea's entry on the server and her row in the
				// list, and the profile offers to add her again.
				GameRun.Press(profile, "DeleteFriendButton");
				Accept();
				Wait(run);
				Assert.True(profile.transform.Find("AddFriendButton").gameObject.activeSelf);
				Assert.Empty(bea.Friends);
				Assert.Equal("Cid Gus? Ana", Names(friends));
			});
		}

		[Fact]
		public void OnlyAConfirmedFriendsRowCanBeChallengedAlsoAfterDuelsAreTurnedOffAndOn()
		{
			Player(run =>
			{
				Friends(run.Server, Me(run), Other(run, "Bea", 250), Other(run, "Gus", 108));
				UIFriends friends = ShowFriends(OpenProfile(run), run);
				Assert.Equal("Bea Gus? Ana", Names(friends));
				// Only Bea's confirmed row can be challenged; Gus's pending row and the player's
				// own row cannot.
				Assert.Equal(new[] { true, false, false }, Rows(friends).Select(r => r.duelFriendButton.interactable));
				GameRun.Press(friends, "SettingsButton");
				GameRun.Press(friends, "SettingsPanel/DuelsButton");
				// Pressing the duels switch twice restores it, and the rows' challenge buttons
				// return to how they were.
				GameRun.Press(friends, "SettingsPanel/DuelsButton");
				Assert.Equal(new[] { true, false, false }, Rows(friends).Select(r => r.duelFriendButton.interactable));
			});
		}

		[Fact]
		public void AFriendAddedPushBeforeAnyFriendIsListedIsHarmless()
		{
			Player(run =>
			{
				ShowFriends(OpenProfile(run), run); // no friends: no rows
				System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();
				// Collects only messages logged as exceptions while the push below is handled.
				Application.logMessageReceived += (text, trace, type) => { if (type == LogType.Exception) log.Add(text); };
				// The push names UserId "00000050", which no listed friend has, while the friends
				// list has no rows.
				OneSignal.Deliver(new System.Collections.Generic.Dictionary<string, object> { ["action"] = "private_message", ["type"] = "1", ["link"] = "friend_added", ["data_reference"] = "00000050" });
				// One frame lets the delivered push be handled before the log is checked.
				Host.Frame();
				Assert.Empty(log);
			});
		}

		[Fact]
		public void ADailyGiftToAFriendGoesWhenTheFriendsPanelClosesAndWaitsADay()
		{
			Player(run =>
			{
				Account bea = Other(run, "Bea", 250);
				Friends(run.Server, Me(run), bea);
				UIFriendsItem row = Rows(ShowFriends(OpenProfile(run), run))[0];
				Assert.True(row.rewardButton.gameObject.activeSelf);
				GameRun.Press(row, "RewardButton");
				Wait(run);
				Assert.Contains(row.pendingText.text, new[] { "24:00:00", "23:59:59" }); // the server's clock, in real seconds
				Assert.Empty(bea.Inbox); // queued until the panel closes
				GameRun.Press(Screen(GUIType.USERPROFILEEXTENDED), "CloseButton");
				Wait(run);
				Assert.IsType<StateIdle>(GameMode_Base.Get().Player.getCurrentState());

				row = Rows(ShowFriends(OpenProfile(run), run))[0];
				// Once the panel has closed and reopened, the gift is in Bea's server inbox as
				// friend_reward from the player.
				Assert.Equal(new[] { "friend_reward Ana" }, bea.Inbox.Select(m => m.Link + " " + m.SenderNickname));
				Assert.False(row.rewardButton.gameObject.activeSelf); // inside its day
				Assert.True(row.pendingText.gameObject.activeSelf); // no second gift the same day
				GameRun.Press(Screen(GUIType.USERPROFILEEXTENDED), "CloseButton");
				Wait(run);
				OpenProfile(run);
				// Closing and reopening the profile again sends no second gift.
				Assert.Single(bea.Inbox);
			});
		}

		[Fact]
		public void AFriendsGiftIsClaimedOnceAsAPresent()
		{
			Player(run =>
			{
				int soft = DAO.accounts.userAccount.money;
				// Claiming the friend_reward gift sent in before adds 50 soft currency on both
				// sides and opens the PRESENT screen.
				GameRun.Press(Inbox(OpenProfile(run))[0], "OpenButton");
				GameRun.Press(Screen(GUIType.NOTIFICATION), "SuccessButton");
				Wait(run);
				UIScreenBase present = Screen(GUIType.PRESENT);
				Assert.True(present.gameObject.activeSelf);
				Assert.Equal("50", Text(present, "SoftAmountText"));
				Assert.Equal(soft + 50, DAO.accounts.userAccount.money);
				Assert.Equal(soft + 50, Me(run).Money);
				GameRun.Press(present, "AcceptButton");
				Wait(run);
				Assert.Null(Screen(GUIType.PRESENT));
				// Accepting the present returns to the profile state.
				Assert.IsType<StateProfile>(GameMode_Base.Get().Player.getCurrentState());
			}, before: (server, me) => Gift(server, me, "friend_reward"));
		}

		[Fact]
		public void NobodyIsFoundByAnUnknownOrInvisibleIdAndADeclinedRequestMakesNoFriends()
		{
			Account bea = null;
			Player(run =>
			{
				// Dan's account has Visible set to 0.
				Account dan = Other(run, "Dan", 400, visible: 0);
				UIUserProfile profile = OpenProfile(run);
				GameRun.Press(Inbox(profile)[0], "OpenButton");
				GameRun.Press(Screen(GUIType.NOTIFICATION), "DeleteButton"); // reject
				GameRun.Press(ShowFriends(profile, run), "AddFriendButton");
				UIAddFriends add = (UIAddFriends)Screen(GUIType.ADDFRIENDS);
				// Both an unknown id and the invisible account's UserId show playerNotFound and
				// send no request.
				foreach (string id in new[] { "9999-9999", dan.UserId })
				{
					GameRun.Press(add, "PlayerToSearch", id);
					GameRun.Press(add, "SearchButton");
					Wait(run);
					Assert.True(add.transform.Find("playerNotFound").gameObject.activeSelf);
				}
				Assert.Empty(dan.Inbox);
				// Declining the request clears Bea's entry for the player, leaves the player with
				// no friends and empties the inbox.
				Assert.Empty(bea.Friends);
				Assert.Empty(Me(run).Friends);
				Assert.Empty(Me(run).Inbox);
			}, before: (server, me) => bea = Asked(server, me));
		}
	}
}
