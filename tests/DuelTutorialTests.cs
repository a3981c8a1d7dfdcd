using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static GameTests.HouseJobsTests;

namespace GameTests
{
	// The house tutorial's duel step: the table at step Happiness, the scripted first card duel, its result and rewards.
	public class DuelTutorialTests
	{
		static Ccharacters Pet { get { return DAO.characters.currentChar; } }
		static BaseState State { get { return GameMode_Base.Get().Player.getCurrentState(); } }
		static TutorialSteps Step { get { return TutorialManager.GetCurrentTutorial(); } }
		static T Screen<T>(GUIType t) { return GM.Get().IsScreenOpen(t) ? GM.Get().GetGUI(t).screen.GetComponent<T>() : default(T); }
		static UIDuelViewer Viewer { get { return Screen<UIDuelViewer>(GUIType.CARDSDUEL); } }
		static string Bubble { get { return Screen<UITutorialBocadillo>(GUIType.TUTORIALMESSAGE)?.GetNextMessageKey(); } }

		// At step Happiness in the playroom, the player taps the table and plays the scripted first duel to its
		// rewards, back in the house (the house tutorial, HouseJobsTests, goes on from there).
		internal static void PlayTheTutorialDuel(GameRun run)
		{
			Hint("_ui_tutorial_playroom_duel", -400, 0, "Click");
			Tap<GamePropTable>();
			Assert.IsType<StateCardsDuel>(State);
			Assert.True(run.Until(() => Screen<UIMatching>(GUIType.DUELWAITING) != null, 5f));
			Assert.Equal("ws://127.0.0.1:" + run.Server.Port, WebSocketController.WEBSOCKET_URI);
			GameRun.Press(Screen<UIMatching>(GUIType.DUELWAITING), "TutorialButton");

			// The script's steps: a tap on the board, a tap on the first card, the card to the first lane, end turn.
			Assert.True(run.Until(() => Bubble == "_ui_duel_tutorial_1_1" && Viewer.tutorialClick.gameObject.activeSelf, 3f));
			Assert.False(GM.Get().IsScreenOpen(GUIType.DUELWAITING));
			GameRun.Press(Viewer, "TutorialClickButton");
			Assert.True(run.Until(() => Bubble == "_ui_duel_tutorial_1_2", 1f));
			UIDuelCardsManager board = Viewer.cardsManager;
			UICardDragHandler card = board.handSlots[0].GetComponentInChildren<UICardDragHandler>();
			Assert.False(board.handSlots[1].gameObject.activeSelf);
			PointerEventData tap = new PointerEventData(null);
			card.OnPointerDown(tap);
			card.OnPointerUp(tap);
			Assert.True(run.Until(() => Bubble == "_ui_duel_tutorial_1_3", 1f));
			card.OnBeginDrag(tap);
			board.playerSlots[0].GetComponent<UIBoardSlot>().OnDrop(tap);
			card.OnEndDrag(tap);
			Assert.Same(board.playerSlots[0], card.transform.parent);
			Assert.Equal(1, Viewer.gamecontroller.elixir);
			Assert.True(run.Until(() => Bubble == "_ui_duel_tutorial_1_4" && Viewer.endTurn.interactable, 1f));
			GameRun.Press(Viewer, "EndTurnButton");

			// The rival's pet falls to the card's attack: the win, then the rewards, then back to the house.
			Assert.True(run.Until(() => GM.Get().IsScreenOpen(GUIType.ENDDUELWIN), 5f));
			Assert.Equal(TutorialSteps.Acariciar, Step);
			Assert.Equal(2, DAO.account_progress.getByid("ap_tutorial").value);
			Assert.Equal(0, DAO.accounts.userAccount.tutorial_cards);
			CardDuelJobsTests.Next(GUIType.ENDDUELWIN);
			CardDuelJobsTests.ExitRewards(run);
			Assert.True(run.Until(() => State is StateIdle, 1f));
			Assert.False(GM.Get().IsScreenOpen(GUIType.CARDSDUEL) || GM.Get().IsScreenOpen(GUIType.CARDSDUELINTRO));
			Assert.Equal(RoomType.Playroom, ((HouseController)GameMode_Base.Get().GetModule(typeof(HouseController))).currentRoom);
		}
	
		[Fact]
		public void AMatchTheServerRefusesLeavesThePetInThePlayroomAtTheDuelStep()
		{
			using (GameRun run = new GameRun())
			{
				Hatched(run);
				TutorialManager.BackToStep(TutorialSteps.Happiness);
				Room(RoomType.Kitchen);
				Room(RoomType.Playroom); // idle at the duel step: the table starts a duel
				run.Server.Maintenance = true;
				Tap<GamePropTable>();
				Assert.True(run.Until(() => State is StateIdle, 5f));
				Assert.True(GM.Get().IsScreenOpen(GUIType.ALERTTEXT));
				Assert.False(GM.Get().IsScreenOpen(GUIType.CARDSDUEL));
				Assert.Equal(TutorialSteps.Happiness, Step);
				Assert.Equal(1, DAO.account_progress.getByid("ap_tutorial").value);
				Assert.Equal(RoomType.Playroom, ((HouseController)GameMode_Base.Get().GetModule(typeof(HouseController))).currentRoom);

				run.Server.Maintenance = false;
				Tap<GamePropTable>();
				Assert.True(run.Until(() => Screen<UIMatching>(GUIType.DUELWAITING) != null, 5f));
			}
		}
	}
}
