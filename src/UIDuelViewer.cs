using System.Collections;
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Card duel screen (CARDSDUEL). Its CardGameController talks to the duel server; this screen
/// shows the match: board and hand, each turn's actions one after another, the end-turn button,
/// the countdown, both pets, the card tutorial and the result screens.
/// </summary>
public class UIDuelViewer : UIScreenBase
{
	public static int currentCharID;
	public static int currentYoutuberID;
	public static int currentDeck;

	/// <summary>
	/// The controller sits on this screen's object, where the card handlers look for it too.
	/// </summary>
	public CardGameController gamecontroller { get { return GetComponent<CardGameController>(); } }
	public UIDuelCardsManager cardsManager;
	public DuelViewPrefabs prefabs;

	[Header("Turn")]
	public Button endTurn;
	public TextMeshProUGUI endTurnText;
	public GameObject buttonTurnEffect;
	public Slider time_slider;
	public TextMeshProUGUI time_value;
	public GameObject animSlider;

	[Header("Pets")]
	public GameObject own_tubi;
	public GameObject rival_tubi;

	[Header("Card panel and tutorial")]
	public UICardFiller cardPanel;
	public Button tutorialClick;

	/// <summary>
	/// True once the last turn has been shown, so the result can be opened as soon as it arrives.
	/// </summary>
	[HideInInspector]
	public bool waitingend;
	DuelCardsReceive endData;

	public override void FillData()
	{
		waitingend = false;
		endData = null;
		endTurn.onClick.RemoveAllListeners();
		endTurn.onClick.AddListener(() => gamecontroller.EndTurn());
		endTurn.interactable = false;
		tutorialClick.onClick.RemoveAllListeners();
		tutorialClick.onClick.AddListener(() => GameMode_EventManager.TriggerEvent(new TutorialClickEvent()));
		tutorialClick.gameObject.SetActive(false);
		buttonTurnEffect.SetActive(false);
		deactiveCardPanel();
		prefabs.CardManager = cardsManager;
	}

	/// <summary>
	/// The waiting screen stays up until the match starts; a tutorial match starts from its button.
	/// </summary>
	public override void ShowData()
	{
		GM.Get().ShowGUI(TubiEnums.GUIType.DUELWAITING);
		gamecontroller.Init(this);
	}

	/// <summary>
	/// Resigns a match in play (the end message then brings the result); otherwise closes the duel.
	/// </summary>
	public override void CloseScreen(bool raiseCloseEvent)
	{
		if (gamecontroller.gamestate == TubiEnums.cardGameState.play)
		{
			gamecontroller.Resign();
			return;
		}
		gamecontroller.Close();
		GM.Get().DisableGUI(TubiEnums.GUIType.DUELWAITING);
		GM.Get().DisableGUI(TubiEnums.GUIType.DUELCHAT);
		base.CloseScreen(raiseCloseEvent);
	}

	public void startMatch(DuelCardsReceive data)
	{
		DuelCardsReceive.Jugador own = data.jugadores[0];
		DuelCardsReceive.Jugador rival = data.jugadores[1];
		GM.Get().DisableGUI(TubiEnums.GUIType.DUELWAITING);
		cardsManager.Init(data, gamecontroller, this);
		showHand(own);

		GM.Get().ShowGUI(TubiEnums.GUIType.CARDSDUELINTRO);
		GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUELINTRO).screen.GetComponent<UIDuelIntro>().Init(rival.name, currentYoutuberID, rival.char_id, own.elo, rival.elo, own.stage, rival.stage);
		GM.Get().ShowGUI(TubiEnums.GUIType.DUELCHAT);
		createTubi(own_tubi, currentYoutuberID, own);
		createTubi(rival_tubi, rival.char_id, rival);

		if (gamecontroller.tutorial)
		{
			Caccount_progress tutorial = DAO.account_progress.getByid("ap_tutorial");
			StartCoroutine(TutorialCardGameController.InitTutorial(tutorial != null ? tutorial.value : 1));
		}
	}

	public void startTurn(DuelCardsReceive data)
	{
		StartCoroutine(showTurn(data));
	}

	/// <summary>
	/// Plays the actions, each for its time in ms, then settles board, values and hand from the
	/// server's state. After the last turn (endPartida) it waits for the result instead.
	/// </summary>
	IEnumerator showTurn(DuelCardsReceive data)
	{
		buttonTurnEffect.SetActive(false);
		deactiveCardPanel();
		if (data.actionList != null)
		{
			foreach (DuelCardsReceive.GameActions action in data.actionList)
			{
				prefabs.processEffect(action);
				yield return new WaitForSeconds(action.time / 1000f);
			}
		}
		prefabs.CleanCenterAnchors();
		cardsManager.VerifyBoard(data.jugadores[0], data.jugadores[1]);
		showHand(data.jugadores[0]);
		GameMode_EventManager.TriggerEvent(new TutorialEndOfTurnEvent());

		if (gamecontroller.turnstate == TubiEnums.cardGameTurnState.done)
		{
			waitingend = true;
			if (endData != null)
				endGame();
			yield break;
		}
		if (gamecontroller.turnstate == TubiEnums.cardGameTurnState.animating)
			gamecontroller.turnstate = TubiEnums.cardGameTurnState.waiting;
		gamecontroller.gamesubstate = TubiEnums.cardGameSubState.preparation;
		cardsManager.EnablePlayerSlots();
		endTurn.interactable = true;
		endTurnText.text = LocaleManager.getLiteral("_ui_duel_end_turn");
	}

	void showHand(DuelCardsReceive.Jugador own)
	{
		if (own.mano != null)
			cardsManager.InstantiateCardContainer(CardViewMode.Small, own.mano, true, TubiEnums.duelside.hand);
		if (own.mazo != null)
			cardsManager.ShowCardTopMazo(own.mazo);
	}

	void createTubi(GameObject tubi, int youtuberId, DuelCardsReceive.Jugador player)
	{
		Cyoutuber_list you = DAO.youtuber_list.getByid(youtuberId);
		if (tubi == null || you == null)
			return;
		tubi.GetComponent<TubiOnCamera>().CreateNewChar(you, (TubiEnums.CharStage)player.stage, (TubiEnums.CharComplexion)you.base_body,
			DAO.character_dress.fillDictionaryDressEquiped(player.dressitems, youtuberId));
	}

	public void waitingOponent()
	{
		endTurn.interactable = false;
		endTurnText.text = LocaleManager.getLiteral("_ui_duel_waiting_rival");
	}

	/// <summary>
	/// The rival has ended its turn: the end-turn button is highlighted.
	/// </summary>
	public void rivalReady()
	{
		buttonTurnEffect.SetActive(true);
	}

	/// <summary>
	/// Keeps the result for the result screens and applies it: rating, and the chests (with the
	/// duel chest's victories) synced from the server.
	/// </summary>
	public void setEndGameData(DuelCardsReceive data)
	{
		endData = data;
		UIDuelResult.data = data;
		UIDuelReward.data = data;
		Cchests duelChest = DAO.chests.getBytype((int)TubiEnums.ChestType.Duel);
		UIDuelResult.num_victories_before = duelChest != null ? duelChest.numvictories : 0;

		Caccounts account = DAO.accounts.userAccount;
		account.elo += data.elodiff;
		if (account.elo > account.max_elo)
			account.max_elo = account.elo;

		ServerSyncPlayer sync = new ServerSyncPlayer(false);
		sync.acc = (int)TubiEnums.ServerRequests.SyncPlayerData;
		sync.sync = TubiEnums.syncplayer.chest;
		GameMode_Base.Get().ActionManager.SendToServer(sync, GameMode_Base.Get().ActionManager.processSyncPlayerResponse);
	}

	public void endGame()
	{
		endTurn.interactable = false;
		// The house tutorial's duel step (Happiness) ends with the match, before the result screens.
		TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Happiness);
		if (endData.draw)
			GM.Get().ShowGUI(TubiEnums.GUIType.ENDDUELDRAW);
		else if (endData.winner)
			GM.Get().ShowGUI(TubiEnums.GUIType.ENDDUELWIN);
		else
			GM.Get().ShowGUI(TubiEnums.GUIType.ENDDUELLOSE);
	}

	/// <summary>
	/// Big view of a pressed card.
	/// </summary>
	public void activeCardPanel(UICardFiller card)
	{
		cardPanel.gameObject.SetActive(true);
		cardPanel.FillCard(card.currentplayedcard, card.card, CardViewMode.Info, CardViewDirection.Normal, false, null, card.slot, card.side);
	}

	public void deactiveCardPanel()
	{
		cardPanel.gameObject.SetActive(false);
	}

	public IEnumerator Shake(float duration, float magnitude, GameObject target)
	{
		Vector3 origin = target.transform.localPosition;
		for (float t = 0; t < duration; t += Time.deltaTime)
		{
			target.transform.localPosition = origin + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * magnitude;
			yield return null;
		}
		target.transform.localPosition = origin;
	}

	/// <summary>
	/// A tutorial step starts with nothing playable.
	/// </summary>
	public void tutorialfreezeAll()
	{
		cardsManager.DisableAllSlots();
		cardsManager.disableTutorialAllSlotEffects();
		endTurn.interactable = false;
		tutorialClick.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens what the step waits for. Slots are numbered from 1 as in the tutorial table.
	/// </summary>
	public void tutorialAdaptTable(TubiEnums.tutorialNextStep nextstep, int slotini, int slotend, TubiEnums.duelside slotiniduelside, TubiEnums.duelside slotendduelside, bool iluminate)
	{
		switch (nextstep)
		{
			case TubiEnums.tutorialNextStep.Click:
				tutorialClick.gameObject.SetActive(true);
				break;
			case TubiEnums.tutorialNextStep.ClickCard:
			case TubiEnums.tutorialNextStep.LeaveCard:
				cardsManager.EnableOneCardSlot(slotini - 1);
				break;
			case TubiEnums.tutorialNextStep.EndTurnClick:
				endTurn.interactable = true;
				break;
		}
		if (iluminate && slotend >= 1 && slotend <= 3)
		{
			cardsManager.enabletutorialSlotEffect((TubiEnums.slotPosition)(slotendduelside == TubiEnums.duelside.oponent ? slotend + 3 : slotend), true);
		}
	}

	public void tutorialFreeGui()
	{
		cardsManager.EnableHandSlots();
		for (int i = 0; i < cardsManager.playerSlots.Length; i++)
			cardsManager.EnableCardOnCarril(i, true);
		cardsManager.disableTutorialAllSlotEffects();
		tutorialClick.gameObject.SetActive(false);
		endTurn.interactable = true;
	}
}
