using System.Linq;
using DB;
using TMPro;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// The card collection from the playroom's decks, each from scene 0 for a player past the tutorials: a card's
	// details, the pet's card and a skill; upgrading a card; building a deck and choosing one for the duels.
	public class CardCollectionJobsTests
	{
		static Caccounts Account { get { return DAO.accounts.userAccount; } }
		static BaseState State { get { return GameMode_Base.Get().Player.getCurrentState(); } }
		static bool Shown(GUIType t) { return GM.Get().IsScreenOpen(t); }
		static T Screen<T>(GUIType t) { return Shown(t) ? GM.Get().GetGUI(t).screen.GetComponent<T>() : default(T); }
		static UICardsManager Manager { get { return Screen<UICardsManager>(GUIType.CARDMANAGER); } }
		static GameServer.Account OnServer(GameRun run) { return run.Server.Accounts[Account.id]; }
		static Caccount_cards Owned(int card) { return DAO.account_cards.getBycard_id(card); }
		static int PetCard { get { return DAO.card_items.getBytubi(DAO.characters.currentChar.youtubers_list_id).id; } }

		// A player past the tutorial and the duel tutorials starts the game again (CardDuelJobsTests.ReturningPlayer).
		static void ReturningPlayer(System.Action<GameRun> job, System.Action<GameRun> before = null) { CardDuelJobsTests.ReturningPlayer(job, before); }

		// Copies of cards, as chests give them.
		static System.Action<GameRun> Copies(params (int card, int amount)[] cards)
		{
			return first =>
			{
				foreach (var (card, amount) in cards)
				{
					Caccount_cards c = Owned(card) ?? new Caccount_cards { account_id = Account.id, card_id = card, level = 1 };
					c.amount = amount;
					DAO.account_cards.save(c);
				}
			};
		}

		static Transform Find(Component screen, string name) { return screen.transform.Find(name); }
		static string Text(Component screen, string name) { return Find(screen, name).GetComponent<TextMeshProUGUI>().text; }
		static UICardsManagerCard Card(string panel, int id) { return Find(Manager, panel).GetComponentsInChildren<UICardsManagerCard>(true).Single(c => c.card.id == id); }
		static UICardsManagerCard InDeck(int slot) { return Find(Manager, "Slot" + (slot + 1)).GetComponentInChildren<UICardsManagerCard>(); }

		// The playroom's decks: the card manager opens on the deck chosen last.
		static void OpenCards()
		{
			HouseJobsTests.Tap<GamePropDeck>();
			Assert.IsType<StateCardManager>(State);
			Assert.True(Shown(GUIType.CARDMANAGER) && !Shown(GUIType.HOME));
		}

		static void Close(GameRun run)
		{
			GameRun.Press(Manager, "CloseButton");
			Assert.True(run.Until(() => State is StateIdle && Shown(GUIType.HOME) && !Shown(GUIType.CARDMANAGER), 15f));
		}

		[Fact]
		public void TheDecksShowTheCollectionACardsDetailsThePetsCardAndASkill()
		{
			ReturningPlayer(run =>
			{
				OpenCards();
				Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 4).Select(i => InDeck(i).card.id)); // the default deck
				Assert.Null(InDeck(4));
				Assert.Equal(LocaleManager.getLiteral("_card_not_found"), Text(Card("NotFound", 7), "levelText"));

				GameRun.Press(InDeck(0), ""); // selected: not enough copies to upgrade
				Assert.False(Find(InDeck(0), "UpgradeButton").gameObject.activeSelf);
				GameRun.Press(InDeck(0), "InfoButton");
				UICardInfo info = Screen<UICardInfo>(GUIType.CARDINFO);
				Assert.Equal(("4", "12", "0/2"), (Text(info, "cardAttackText"), Text(info, "cardHealthText"), Text(info, "cardSliderLevelText")));
				Assert.Equal(LocaleManager.getLiteral("_ui_level", "level", "1"), Text(info, "cardLevelText"));
				Assert.False(info.buttonInfo.activeSelf); // no skill
				GameRun.Press(info, "CloseButton");
				Host.Frame();

				GameRun.Press(Card("NotFound", 7), ""); // not found yet: its level 1 values, its skill
				info = Screen<UICardInfo>(GUIType.CARDINFO);
				Assert.Equal(("6", LocaleManager.getLiteral("_card_not_found")), (Text(info, "cardAttackText"), Text(info, "cardLevelText")));
				Assert.False(Find(info, "UpgradeButton").gameObject.activeSelf);
				Assert.True(info.buttonInfo.activeSelf);
				GameRun.Press(info, "InfoButton");
				Assert.True(info.infoAlertCard.activeSelf);
				Assert.Equal(LocaleManager.getLiteral("_skill_7_title"), Text(info, "infoAlertTitleText")); // the skill's own text
				info.mouseDown(0, Vector3.zero); // a press anywhere
				Assert.False(info.infoAlertCard.activeSelf);
				GameRun.Press(info, "CloseButton");
				Host.Frame();

				GameRun.Press(Manager, "TubiSlot"); // the pet's own card
				UITubiCardInfo pet = Screen<UITubiCardInfo>(GUIType.TUBICARDINFO);
				Assert.Equal(("4", "3", LocaleManager.getLiteral("_ui_level", "level", "1")), (Text(pet, "attackText"), Text(pet, "elixirText"), Text(pet, "levelText")));
				Assert.Equal("22", Text(pet, "healthText")); // shown though its action is 0
				Assert.False(pet.buttonInfo.activeSelf); // no skill
				GameRun.Press(pet, "CloseButton");
				Host.Frame();
				Assert.False(Shown(GUIType.TUBICARDINFO));
				Assert.IsType<StateCardManager>(State);
				Close(run);
			});
		}

		[Fact]
		public void ACardWithEnoughCopiesAndCoinsIsUpgradedAndOtherwiseRefused()
		{
			ReturningPlayer(run =>
			{
				OpenCards();
				GameRun.Press(InDeck(0), ""); // three copies of card 1: its upgrade button
				GameRun.Press(InDeck(0), "UpgradeButton");
				UICardInfo info = Screen<UICardInfo>(GUIType.CARDINFO);
				Assert.Equal("20", Text(info, "cardUpgradeCostText"));
				GameRun.Press(info, "UpgradeButton");
				Assert.Equal((2, 1, 480), (Owned(1).level, Owned(1).amount, Account.money)); // card_progress: 2 copies and 20 coins
				UICardUpgrade upgrade = Screen<UICardUpgrade>(GUIType.CARDUPGRADE);
				Assert.Equal("2/2", upgrade.numCardsText.text);
				Assert.Equal("+1", Text(Find(upgrade, "Attack").GetComponent<UICardUpgradeBox>(), "earnedPointsText"));
				Assert.False(Find(info, "UpgradeButton").gameObject.activeSelf); // one copy left
				Assert.False(upgrade.closeScreenButton.interactable); // until its animation has played
				Assert.True(run.Until(() => upgrade.closeScreenButton.interactable, 5f));
				GameRun.Press(upgrade, "CloseButton");
				Assert.True(run.Until(() => !Shown(GUIType.CARDUPGRADE), 2f));
				GameRun.Press(info, "CloseButton");
				Close(run); // the decks sent: the upgrade queued before them goes first
				Assert.Equal((2, 480), (OnServer(run).Cards[1], OnServer(run).Money));

				OpenCards();
				GameRun.Press(InDeck(1), ""); // one copy of card 2: its details only
				Assert.False(Find(InDeck(1), "UpgradeButton").gameObject.activeSelf);
				Assert.True(Find(InDeck(1), "InfoButton").gameObject.activeSelf);
				Account.money = 10;
				GameRun.Press(InDeck(2), ""); // card 3: copies enough, coins not
				GameRun.Press(InDeck(2), "UpgradeButton");
				GameRun.Press(Screen<UICardInfo>(GUIType.CARDINFO), "UpgradeButton");
				Assert.Equal((1, 2, 10), (Owned(3).level, Owned(3).amount, Account.money));
				Assert.True(run.Until(() => State is StateStore, 5f)); // to the store for coins
				Assert.False(OnServer(run).Cards.ContainsKey(3));
			}, Copies((1, 3), (2, 1), (3, 2)));
		}

		// Card 7 from the collection swapped for the deck's card 1, then card 1 put in the deck's fifth slot.
		static void Build()
		{
			OpenCards();
			GameRun.Press(Card("Available", 7), "");
			Assert.Equal(UICardsManager.state.editmode, Manager.currentstate);
			GameRun.Press(InDeck(0), "");
			Assert.Equal((7, 1), (InDeck(0).card.id, Card("Available", 1).card.id));
			GameRun.Press(Card("Available", 1), "");
			GameRun.Press(Manager, "Slot5");
			Assert.Equal(new[] { 7, 2, 3, 4, 1 }, Enumerable.Range(0, 5).Select(i => InDeck(i).card.id));
		}

		[Fact]
		public void ADeckIsBuiltAndSentAndTheDuelsDeckIsChosenBeforeTheDuel()
		{
			ReturningPlayer(run =>
			{
				Build();
				Close(run);
				Assert.Equal(new[] { PetCard, 7, 2, 3, 4, 1 }, OnServer(run).Decks[0]); // SetDecks: the pet's card first
				Assert.Equal(new[] { PetCard, 1, 2, 3, 4 }, OnServer(run).Decks[1]);

				HouseJobsTests.Tap<GamePropTable>();
				Assert.True(run.Until(() => Screen<UIPreDuel>(GUIType.PREDUEL) != null, 5f));
				UIPreDuel preduel = Screen<UIPreDuel>(GUIType.PREDUEL);
				Assert.False(preduel.deckButton[0].interactable);
				GameRun.Press(preduel, "Deck2"); // the second deck
				Assert.Equal(2, PlayerPrefs.GetInt("currentdeck"));
				Assert.True(preduel.selectedGo[1].activeSelf && !preduel.deckButton[1].interactable);
				GameRun.Press(preduel, "Tiers/Next"); // the next tier's page
				Assert.True(preduel.backToTier.gameObject.activeSelf);
				GameRun.Press(preduel, "BackToTierButton");
				Host.Frame(); // at the frame's end
				Assert.Equal(DAO.accounts.getTier(Account.elo) - 1, preduel.scrollSnap.CurrentPage);
				Assert.False(preduel.backToTier.gameObject.activeSelf);
				GameRun.Press(preduel, "CloseButton");
				Assert.True(run.Until(() => State is StateIdle && Shown(GUIType.HOME), 5f));

				OpenCards(); // on the deck chosen
				Assert.False(Find(Manager, "Deck2").GetComponent<Button>().interactable);
				Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 4).Select(i => InDeck(i).card.id));
				GameRun.Press(Manager, "Deck1"); // every owned card in the deck: nothing outside it
				Assert.False(Find(Manager, "Available").gameObject.activeSelf);
				GameRun.Press(Manager, "Deck2");
				Assert.True(Find(Manager, "Available").gameObject.activeSelf); // card 7 is outside it
			}, Copies((7, 0)));
		}

		[Fact]
		public void ADeckBuiltWhileTheServerIsDownIsQueuedAndSentBeforeTheNextRequest()
		{
			ReturningPlayer(run =>
			{
				run.Server.Stop();
				Build();
				Close(run); // its retries fail: queued
				run.Until(() => false, 15f); // the queue's own send fails too: queued again
				Assert.DoesNotContain(7, OnServer(run).Decks[0]);
				run.Server.Start();
				HouseJobsTests.Tap<GamePropTable>();
				GameRun.Press(Screen<UIPreDuel>(GUIType.PREDUEL), "DuelButton"); // StartDuel, after the queue
				Assert.True(run.Until(() => OnServer(run).Decks[0].Contains(7), 5f));
				Assert.Equal(new[] { PetCard, 7, 2, 3, 4, 1 }, OnServer(run).Decks[0]);
			}, Copies((7, 0)));
		}
	}
}
