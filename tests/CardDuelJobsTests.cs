using System.Linq;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace GameTests
{
	// Cards, decks and card duels from the house, each from scene 0 for a player past the tutorials (the duel
	// tutorials too, unless the test is about them): the collection, upgrades, decks, ranked, bot and friend duels,
	// their results and rewards, and the second tutorial duel.
	public class CardDuelJobsTests
	{
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static BaseState State { get { return GameMode_Base.Get().Player.getCurrentState(); } }
		static T Screen<T>(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen.GetComponent<T>() : default(T); }
		static UIDuelViewer Viewer { get { return Screen<UIDuelViewer>(GUIType.CARDSDUEL); } }
		static GameServer.Account OnServer(GameRun run) { return run.Server.Accounts[Account.id]; }

		// As StoreJobsTests.ReturningPlayer: a player past the tutorial (and the duel tutorials) starts the game again.
		internal static void ReturningPlayer(System.Action<GameRun> job, System.Action<GameRun> before = null, bool duelTutorials = true)
		{
			using (GameRun first = new GameRun())
			{
				first.NewPlayer("Ana");
				Host.Quit();
				foreach (Ccharacters c in DAO.characters.fill())
					c.stage = 2;
				Account.tutorial_step = (int)TutorialSteps.Complete;
				if (duelTutorials)
				{
					DAO.account_progress.getByid("ap_tutorial").value = DAO.tutorial.numtutorials() + 1;
					Account.tutorial_cards = 1;
				}
				if (before != null)
					before(first);
				DAO.saveGame();
				using (GameRun again = new GameRun(first.Data, first.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && GM.Get().IsScreenOpen(GUIType.HOME)));
					job(again);
				}
			}
		}

		// Another player of the server, with a pet of the given kind and the default deck: the rival a search finds.
		static GameServer.Account Rival(GameRun run, int youtuber = 3, int elo = 0)
		{
			GameServer.Account b = new GameServer.Account { Id = 900, Nickname = "Bea", UserId = "u900", Elo = elo };
			b.Characters.Add(new GameServer.Character { Id = 900, YoutuberId = youtuber, Stage = 2 });
			run.Server.Accounts[b.Id] = b;
			return b;
		}

		// The playroom table, then the pre-duel screen's duel button: the match is on once the board shows.
		static void StartDuel(GameRun run)
		{
			HouseJobsTests.Tap<GamePropTable>();
			Assert.IsType<StateCardsDuel>(State);
			Assert.True(run.Until(() => Screen<UIPreDuel>(GUIType.PREDUEL) != null, 5f));
			GameRun.Press(Screen<UIPreDuel>(GUIType.PREDUEL), "DuelButton");
			Assert.True(run.Until(() => Viewer != null, 5f));
		}

		static bool Playing(GameRun run) { return run.Until(() => Viewer != null && Viewer.endTurn.interactable && Viewer.gamecontroller.gamesubstate == cardGameSubState.preparation || GM.Get().IsScreenOpen(GUIType.ENDDUELWIN) || GM.Get().IsScreenOpen(GUIType.ENDDUELLOSE) || GM.Get().IsScreenOpen(GUIType.ENDDUELDRAW), 10f); }

		// The player drags the hand's first two-elixir card to the lane and ends the turn.
		static void Play(GameRun run, int lane)
		{
			UIDuelCardsManager board = Viewer.cardsManager;
			UICardDragHandler card = board.handSlots.Select(s => s.GetComponentInChildren<UICardDragHandler>()).First(c => c != null && c.GetComponent<UICardFiller>().card_level.elixir_cost == 2);
			PointerEventData tap = new PointerEventData(null);
			card.OnBeginDrag(tap);
			board.playerSlots[lane].GetComponent<UIBoardSlot>().OnDrop(tap);
			card.OnEndDrag(tap);
			Assert.Same(board.playerSlots[lane], card.transform.parent);
		}

		static bool Shown(GUIType t) { return GM.Get().IsScreenOpen(t); }

		// The result screen's button.
		internal static void Next(GUIType result) { GameRun.Press(Screen<UIDuelResult>(result), "NextButton"); }

		// The reward screen's exit button, pressed once it shows.
		internal static void ExitRewards(GameRun run)
		{
			UIDuelReward reward = GM.Get().GetGUI(GUIType.ENDDUELREWARD).screen.GetComponent<UIDuelReward>();
			Assert.True(run.Until(() => reward.exitButton.gameObject.activeInHierarchy, 10f));
			GameRun.Press(reward, "ExitButton");
		}

		// The rival's name on the duel's intro, while it is shown.
		static string IntroRival(GameRun run)
		{
			Assert.True(run.Until(() => Shown(GUIType.CARDSDUELINTRO), 10f));
			return GM.Get().GetGUI(GUIType.CARDSDUELINTRO).screen.transform.Find("rivalNameText").GetComponent<TMPro.TextMeshProUGUI>().text;
		}

		[Fact]
		public void ARankedDuelFromTheTableIsWonLaneByLaneWithChatForTheNewTiersRewardsAndAChest()
		{
			ReturningPlayer(run =>
			{
				int happiness = (int)DAO.characters.currentChar.happiness;
				StartDuel(run);
				Assert.True(Playing(run));
				UIDuelChat chat = Screen<UIDuelChat>(GUIType.DUELCHAT);
				GameRun.Press(chat, "OpenButton");
				GameRun.Press(chat, "BottomPanel/HiButton");
				for (int turn = 0; turn < 3; turn++) // the rival puts a card in its first free lane: the player faces it
				{
					Assert.True(Playing(run));
					if (turn == 1)
						Assert.Equal("_ui_duel_emote_salute", chat.rivalAnswerText.text); // the rival's answer
					Play(run, turn);
					Assert.Equal(1, Viewer.gamecontroller.elixir);
					GameRun.Press(Viewer, "EndTurnButton");
				}
				Assert.True(run.Until(() => Shown(GUIType.ENDDUELWIN), 10f)); // no card got through: 100 to the rival pet's 90
				Assert.Equal((106, 106), (Account.elo, OnServer(run).Elo)); // Elo at 32 for equal ratings: 16 up, into tier 2
				Assert.True(run.Until(() => DAO.chests.getBytype((int)ChestType.Duel).numvictories == 1, 5f)); // the chest sync
				Next(GUIType.ENDDUELWIN);
				UIDuelReward reward = Screen<UIDuelReward>(GUIType.ENDDUELREWARD);
				Assert.True(reward.rewardsObjs[1].activeSelf); // the battle chest won
				Assert.Single(OnServer(run).Chests, c => c.Type == 3);
				Assert.Equal((30, 30), (Account.hmoney, OnServer(run).HMoney)); // tiers_rewards 2's first-time 10 hard
				Assert.False(reward.exitButton.gameObject.activeSelf); // until the tier's change and the rewards have played
				ExitRewards(run); // its materials' page
				Assert.Equal(LocaleManager.getLiteral("_ui_duel_tier_up"), reward.ascText.text);
				Assert.Equal((2, 2), (GameMode_Base.Get().DataManager.inventory.TotalStock(1, Itemtype.MATERIAL), OnServer(run).Items[(1, 1)]));
				ExitRewards(run);
				Assert.True(run.Until(() => State is StateStore, 5f)); // to the chest hall
				Assert.NotNull(DAO.chests.getBytype(3));
				Assert.Equal(happiness, (int)DAO.characters.currentChar.happiness);
				HouseFromTheChestHall(run);
			}, before: first => { Rival(first, elo: 90); OnServer(first).Elo = 90; });
		}

		// The chest hall's close button: back in the house, no duel screen left.
		static void HouseFromTheChestHall(GameRun run)
		{
			UIStore store = Screen<UIStore>(GUIType.STORE);
			Assert.True(store.closeButton.gameObject.activeInHierarchy);
			Host.Frame(); // the chest hall as the player sees it
			GameRun.Press(store, "CloseButton");
			Assert.True(run.Until(() => State is StateIdle && Shown(GUIType.HOME) && !Shown(GUIType.CARDSDUELINTRO), 5f));
			Assert.False(Shown(GUIType.CARDSDUEL) || Shown(GUIType.ENDDUELREWARD) || Shown(GUIType.STORE));
		}

		// The result screen's button, then the reward screen's exit: back in the house, happier.
		static void BackToTheHouse(GameRun run, GUIType result)
		{
			Assert.True(run.Until(() => Shown(result), 40f));
			Next(result);
			ExitRewards(run);
			Assert.True(run.Until(() => State is StateIdle && Shown(GUIType.HOME) && !Shown(GUIType.CARDSDUELINTRO), 5f)); // the intro's animation over
			Assert.False(Shown(GUIType.CARDSDUEL) || Shown(GUIType.ENDDUELREWARD));
		}

		[Fact]
		public void UnplayedTurnsEndByThemselvesIntoALossAndAResignLosesToo()
		{
			ReturningPlayer(run =>
			{
				DAO.characters.currentChar.happiness = 50f;
				StartDuel(run);
				Assert.True(Playing(run));
				Assert.True(run.Until(() => Viewer.gamecontroller.turnstate == cardGameTurnState.done, 12f)); // the rival is ready: the countdown runs out
				BackToTheHouse(run, GUIType.ENDDUELLOSE); // three lanes unopposed: 24 off the player's pet
				Assert.Equal((34, 34), (Account.elo, OnServer(run).Elo)); // 16 off at equal ratings
				Assert.Equal(60f, DAO.characters.currentChar.happiness, 0); // gb_needs_adds_happiness_duels

				StartDuel(run);
				Assert.True(Playing(run));
				GameRun.Press(Viewer, "CloseButton");
				BackToTheHouse(run, GUIType.ENDDUELLOSE);
				Assert.Equal((19, 19), (Account.elo, OnServer(run).Elo)); // 15 off 34 against 50
			}, before: first => { Rival(first, elo: 50); OnServer(first).Elo = 50; });
		}

		[Fact]
		public void MirroredLanesAgainstTheSamePetDraw()
		{
			ReturningPlayer(run =>
			{
				StartDuel(run);
				for (int turn = 0; turn < 3; turn++)
				{
					Assert.True(Playing(run));
					Play(run, turn);
					GameRun.Press(Viewer, "EndTurnButton");
				}
				BackToTheHouse(run, GUIType.ENDDUELDRAW);
				Assert.Equal((0, 0), (Account.elo, OnServer(run).Elo));
				Assert.Equal(0, DAO.chests.getBytype((int)ChestType.Duel).numvictories);
			}, before: first => Rival(first, youtuber: OnServer(first).Characters[0].YoutuberId));
		}

		static UITubiBot BotOffered(GameRun run)
		{
			StartDuel(run);
			Assert.True(run.Until(() => Shown(GUIType.TUBIBOT), 5f)); // no other player: the bot is offered
			return Screen<UITubiBot>(GUIType.TUBIBOT);
		}

		[Fact]
		public void WithNoRivalFoundAnEasyBotIsChosenAndBeaten()
		{
			ReturningPlayer(run =>
			{
				UITubiBot bot = BotOffered(run);
				Assert.Equal("1", bot.easyFansText.text); // tiers_list 1's fans for each difficulty
				GameRun.Press(bot, "MediumBox"); // off
				GameRun.Press(bot, "EasyBox"); // on
				GameRun.Press(bot, "PlayButton");
				Assert.Equal("bot", IntroRival(run));
				for (int turn = 0; turn < 3; turn++)
				{
					Assert.True(Playing(run));
					Play(run, turn);
					GameRun.Press(Viewer, "EndTurnButton");
				}
				Assert.True(run.Until(() => Shown(GUIType.ENDDUELWIN), 10f)); // the bot's other pet has 90
				Assert.Equal((1, 1), (Account.elo, OnServer(run).Elo));
				Next(GUIType.ENDDUELWIN);
				ExitRewards(run);
				Assert.True(run.Until(() => State is StateStore, 5f)); // the battle chest, to the chest hall
				HouseFromTheChestHall(run);
			});
		}

		// What the player owns as the game keeps it: cards (id, copies, level), the pet's worn clothes and equipped decoration.
		static string Owned() { return string.Join(" ", DAO.account_cards.fill().OrderBy(c => c.card_id).Select(c => (c.card_id, c.amount, c.level))
			.Concat(DAO.character_dress.fillDressEquiped(DAO.characters.currentChar.id).Select(d => d.item_id).OrderBy(i => i).Select(i => (i, 0, 0)))
			.Concat(DAO.character_deco.fill().Where(d => d.equiped == 1).Select(d => d.item_id).OrderBy(i => i).Select(i => (i, 0, 0)))); }

		[Fact]
		public void AFullSyncAfterTheBattleChestIsOpenedKeepsWhatThePlayerOwns()
		{
			ReturningPlayer(run =>
			{
				GameRun.Press(BotOffered(run), "PlayButton");
				for (int turn = 0; turn < 3; turn++)
				{
					Assert.True(Playing(run));
					Play(run, turn);
					GameRun.Press(Viewer, "EndTurnButton");
				}
				Assert.True(run.Until(() => Shown(GUIType.ENDDUELWIN), 10f));
				Next(GUIType.ENDDUELWIN);
				ExitRewards(run);
				Assert.True(run.Until(() => State is StateStore, 5f)); // its battle chest (chest_cycle 1), to the chest hall
				UIChestHallChestBox box = Screen<UIStore>(GUIType.STORE).uiChestHall.GetComponentsInChildren<UIChestHallChestBox>().First(b => b.chest != null);
				GameRun.Press(box, "ChestPanel/ClaimButton");
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "StartOpeningButton");
				Assert.True(run.Until(() => box.chest.state == (int)ChestState.ChestOpening, 5f));
				GameRun.Press(box, "BuyPanel/BuyButton"); // opened now for hard currency
				GameRun.Press(Screen<UIStoreAlertChest>(GUIType.IAPSSSTOREALERTCHEST), "SuccessButton");
				Assert.True(run.Until(() => Shown(GUIType.CHESTLOOT), 5f));
				string owned = Owned();
				Host.Quit();
				Account.isnew = 2; // as the login of an account restored to the device leaves it: the house asks the server for all
				DAO.saveGame();
				using (GameRun again = new GameRun(run.Data, run.Server))
				{
					again.Start();
					Assert.True(again.Until(() => GameRun.InHouse && Shown(GUIType.HOME) && Account.isnew == 0));
					Assert.Equal(owned, Owned());
					Assert.Equal(1, Account.num_victories);
				}
			});
		}

		[Fact]
		public void KeepingTheSearchFindsTheRivalWhoComesAndCancellingLeavesTheSearch()
		{
			ReturningPlayer(run =>
			{
				GameRun.Press(BotOffered(run), "KeepButton");
				Assert.False(Shown(GUIType.TUBIBOT));
				run.Until(() => false, 1f);
				Assert.True(Shown(GUIType.DUELWAITING));
				Rival(run);
				Assert.Equal("Bea", IntroRival(run));
				Assert.True(Playing(run));
				Play(run, 0);
				GameRun.Press(Viewer, "EndTurnButton");
				Assert.True(Playing(run));
				Play(run, 0); // the lane taken last turn opens again
				GameRun.Press(Viewer, "CloseButton");
				BackToTheHouse(run, GUIType.ENDDUELLOSE);

				run.Server.Accounts.Remove(900);
				BotOffered(run);
				GameRun.Press(Screen<UIMatching>(GUIType.DUELWAITING), "CancelButton");
				Assert.True(run.Until(() => State is StateIdle && Shown(GUIType.HOME), 5f));
				Assert.False(Shown(GUIType.CARDSDUEL));
				Assert.False(Shown(GUIType.DUELWAITING));
			});
		}

		static int Tutorial { get { return DAO.account_progress.getByid("ap_tutorial").value; } }

		[Fact]
		public void AfterTheFirstDuelTutorialTheScriptedOnesAndThenARealMatchAgainstTheBotEndTheCardTutorial()
		{
			ReturningPlayer(run =>
			{
				for (int tutorial = 2; tutorial < DAO.tutorial.numtutorials(); tutorial++) // scripted: end the turn, the rival's pet falls
				{
					HouseJobsTests.Tap<GamePropTable>();
					Assert.True(run.Until(() => Screen<UIMatching>(GUIType.DUELWAITING) != null, 5f));
					GameRun.Press(Screen<UIMatching>(GUIType.DUELWAITING), "TutorialButton");
					Assert.True(run.Until(() => Screen<UITutorialBocadillo>(GUIType.TUTORIALMESSAGE)?.GetNextMessageKey() == "_ui_duel_tutorial_" + tutorial + "_1" && Viewer.endTurn.interactable, 3f));
					GameRun.Press(Viewer, "EndTurnButton");
					Assert.True(run.Until(() => Tutorial == tutorial + 1 && Shown(GUIType.ENDDUELWIN), 2f));
					BackToTheHouse(run, GUIType.ENDDUELWIN);
				}
				HouseJobsTests.Tap<GamePropTable>(); // the last: a real match against the bot
				Assert.True(run.Until(() => Screen<UIMatching>(GUIType.DUELWAITING) != null, 5f));
				Assert.False(Shown(GUIType.CARDSDUEL));
				GameRun.Press(Screen<UIMatching>(GUIType.DUELWAITING), "TutorialButton");
				for (int turn = 0; turn < 3; turn++)
				{
					Assert.True(Playing(run));
					Play(run, turn);
					GameRun.Press(Viewer, "EndTurnButton");
				}
				Assert.Equal((1, DAO.tutorial.numtutorials() + 1), (Account.tutorial_cards, Tutorial));
				Assert.True(run.Until(() => Shown(GUIType.ENDDUELWIN), 10f));
				Assert.Equal((0, 0), (Account.elo, OnServer(run).Elo)); // the tutorial's bot moves no rating
				Next(GUIType.ENDDUELWIN);
				ExitRewards(run);
				Assert.True(run.Until(() => State is StateStore, 5f)); // its battle chest, to the chest hall
			}, before: first => DAO.account_progress.getByid("ap_tutorial").value = 2, duelTutorials: false);
		}

		static void Push(string operation) { OneSignal.Deliver(new System.Collections.Generic.Dictionary<string, object> { ["operation"] = operation, ["user_id"] = "u900", ["nickname"] = "Bea" }); Host.Frame(); }

		// A friend duel leaves the pre-duel screen's friend set (static); a new process starts without one.
		static void FriendDuel(System.Action<GameRun> job)
		{
			try { ReturningPlayer(job, before: first => { Rival(first).Friends.Add(new GameServer.Friend { Id = Account.id, Confirmed = 1 }); OnServer(first).Friends.Add(new GameServer.Friend { Id = 900, Confirmed = 1 }); }); }
			finally
			{
				UIPreDuel.friend_id = null;
				typeof(UIPreDuel).GetField("friendly_match", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
			}
		}

		[Fact]
		public void AFriendChallengedAcceptsThroughAPushAndTheDuelIsAgainstThatFriend()
		{
			FriendDuel(run =>
			{
				GameRun.Press(Screen<UIScreenBase>(GUIType.HOME), "ProfileButton"); // the profile's friends tab, Bea's row
				run.Until(() => false, 0.5f); // the profile's answer
				UIUserProfile profile = Screen<UIUserProfile>(GUIType.USERPROFILEEXTENDED);
				GameRun.Press(profile, "FriendsTab");
				Assert.True(run.Until(() => profile.Friends.GetComponentsInChildren<UIFriendsItem>().Any(r => r.friend.nickname == "Bea"), 5f));
				GameRun.Press(profile.Friends.GetComponentsInChildren<UIFriendsItem>().First(r => r.friend.nickname == "Bea"), "DuelButton");
				Assert.True(run.Until(() => Shown(GUIType.ALERTDUELFRIEND), 5f)); // waiting for Bea
				Assert.Equal(0, OnServer(run).FriendDuels["u900"]);
				run.Server.Accounts[900].Elo = 300; // a ranked search would not find her first
				Push("DuelAccepted"); // Bea's answer
				Assert.True(run.Until(() => Screen<UIPreDuel>(GUIType.PREDUEL) != null, 5f));
				GameRun.Press(Screen<UIPreDuel>(GUIType.PREDUEL), "DuelButton");
				Assert.Equal("Bea", IntroRival(run));
				Assert.True(Playing(run));
			});
		}

		[Fact]
		public void AChallengeReceivedIsAcceptedOrDeclinedAndABusyPlayerAnswersSo()
		{
			FriendDuel(run =>
			{
				Push("DuelFriend");
				Assert.True(Shown(GUIType.ALERTDUELFRIEND));
				GameRun.Press(Screen<UIAlertDuelFriends>(GUIType.ALERTDUELFRIEND), "RecibirDuel/CancelButton");
				Assert.True(run.Until(() => OnServer(run).FriendDuels.ContainsKey("u900") && OnServer(run).FriendDuels["u900"] == 1 && !Shown(GUIType.ALERTDUELFRIEND), 5f));

				Push("DuelFriend");
				GameRun.Press(Screen<UIAlertDuelFriends>(GUIType.ALERTDUELFRIEND), "RecibirDuel/AcceptButton");
				Assert.True(run.Until(() => Screen<UIPreDuel>(GUIType.PREDUEL) != null, 5f));
				Assert.True(run.Until(() => OnServer(run).FriendDuels["u900"] == 2, 5f));
				Push("DuelFriend"); // in the duel's rooms: busy
				Assert.True(run.Until(() => OnServer(run).FriendDuels["u900"] == 3, 5f));
				GameRun.Press(Screen<UIPreDuel>(GUIType.PREDUEL), "DuelButton");
				Assert.Equal("Bea", IntroRival(run));
				Assert.True(Playing(run));
			});
		}
	}
}
