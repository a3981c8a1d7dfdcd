/*
 * Shows the player's three decks and switches between them, saving the chosen deck id in
 * PlayerPrefs and publishing it through UIDuelViewer. FillData makes sure three decks exist,
 * restores the last selection and wires the deck, collection and start buttons. Refill destroys
 * the cards spawned earlier, spawns one card per non-tubi card into the normal slots, and fills
 * the tubi panel (sprite, health, cost, level progress) from the deck's tubi card. The displayed
 * average elixir cost counts the tubi card together with the spawned cards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class UIDeckSelector : UIScreenBase
{
    [Header("Tubi Info")]
    [SerializeField] Image tubiImage;
    [Space(10f)]
    [SerializeField] TextMeshProUGUI manaText;
    [SerializeField] TextMeshProUGUI healthText;
    [SerializeField] TextMeshProUGUI levelText;
    [SerializeField] TextMeshProUGUI nextLevelText;
    [SerializeField] Image nextLevelArrow;
    [Space(10f)]
    [SerializeField] Slider levelSlider;

    [Header("Deck Info")]
    [SerializeField] TextMeshProUGUI totalElixirDeckText;
    [Space(10f)]
    [SerializeField] Button[] deckButtons;
    [SerializeField] Button goToCollectionButton;
    [SerializeField] Button startButton;

    [Space(10f)]
    [SerializeField] Transform slotTubiCardTrans;
    [SerializeField] Transform[] slotNormalCardTrans;

    int currentdeck = 0;
    /// <summary>
    /// Card objects spawned by createDeckCard; cleardeck destroys them and empties the list before
    /// each refill.
    /// </summary>
    List<GameObject> deckcards;

    DB.Ccharacters currentCharacter;

    /// <summary>
    /// Elixir cost of the deck's tubi card, set in Refill and included in the average.
    /// </summary>
    int tubielixircost = 0;
    public override void FillData()
    {
        deckcards = new List<GameObject>();
        var decks = DB.DAO.account_deck.fill();
		// Tops the list up to three decks for the current character, named like deck_1_<name> when
		// i is 1, so each of the three buttons below has a deck to point at.
		if (decks.Count<3) {
			for (int i = decks.Count; i < 3 ; i++) {
				DB.Caccount_deck deck = new DB.Caccount_deck ();
				deck.character_id = DB.DAO.characters.currentChar.id;
				deck.name = "deck_"+i+"_"+DB.DAO.characters.currentChar.name;
				DB.DAO.account_deck.save (deck);
			}
		}
		decks = DB.DAO.account_deck.fill ();
        // The saved selection falls back to the first deck's id when nothing has been saved yet.
        currentdeck = PlayerPrefs.GetInt("currentdeck", decks[0].id);

        Refill(currentdeck);

        UnityEngine.Debug.Log("Deck1:" + decks[0].id + "Deck2:" + decks[1].id + "Deck3:" + decks[2].id);

        deckButtons[0].onClick.RemoveAllListeners();
        // Each lambda captures the decks list, so a click refills with the id fetched during this
        // FillData call.
        deckButtons[0].onClick.AddListener(() => FillDeck(decks[0].id));
        deckButtons[1].onClick.RemoveAllListeners();
        deckButtons[1].onClick.AddListener(() => FillDeck(decks[1].id));
        deckButtons[2].onClick.RemoveAllListeners();
        deckButtons[2].onClick.AddListener(() => FillDeck(decks[2].id));

        goToCollectionButton.onClick.RemoveAllListeners();
        goToCollectionButton.onClick.AddListener(onGoManageDeck);

        startButton.onClick.RemoveAllListeners();
        int tutorial = TutorialCardGameController.CheckTutorial();
        // CheckTutorial runs once when the screen fills, not when the button is clicked.
        startButton.onClick.AddListener(()=>onStartBattle(tutorial));
    }

	public override void ShowData ()
	{
		
	}

    private void calculateTotalElixirCost()
    {
        int i = 0;

        int d = 0;

        // Only objects carrying UICardsManagerCard count towards the sum and the divisor.
        foreach (GameObject cardo in deckcards)
        {
            UICardsManagerCard card = cardo.GetComponent<UICardsManagerCard>();

            if (card != null)
            {
                var carditembylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.card.id, DB.DAO.account_cards.getBycard_id(card.card.id).level);
                i += carditembylevel.elixir_cost;

                d++;
            }
        }

        // The +1 counts the tubi card, e.g. tubi cost 4 and cards costing 3, 5 and 2 give (4 + 10)
        // / 4 = 3.5.
        float avg = (float)(tubielixircost+i) / (float)(d+1);

        totalElixirDeckText.text = LocaleManager.formatNumber(avg,1).ToString();
    }
    void Refill(int deckid)
    {
        UIDuelViewer.currentDeck = deckid;
        currentdeck = deckid;
		deckButtons[0].interactable = true;
		deckButtons[1].interactable = true;
		deckButtons[2].interactable = true;
        // Deck ids are used as button positions, so id 1 disables the first button; this requires
        // ids from 1 to 3.
        deckButtons[currentdeck - 1].interactable = false;

        // Saving at once lets the choice survive a restart, since FillData reads it back.
        PlayerPrefs.SetInt("currentdeck", currentdeck);
        PlayerPrefs.Save();

        cleardeck();

        DB.Caccount_deck deck = DB.DAO.account_deck.getByid(deckid);
        if (deck != null)
        {
            var deckcardind = DB.DAO.account_deck_cards.fillBySortedDeckIndexAndTubi(deck.id);

            // aux is the next free normal slot; it advances only for non-tubi cards, so the tubi
            // card leaves no gap.
            int aux = 0;
            for (int i = 0; i < deckcardind.Count; i++)
            {
                var card_item = DB.DAO.card_items.getByid( deckcardind[i].cardid);
                if (card_item.tubi == 0)
                {
                    createDeckCard(aux, deckcardind[i].cardid);
                    aux++;
                }
                else
                {
                    tubiImage.sprite = DB.DAO.card_items.GetSprite(card_item);

                    var account_card = DB.DAO.account_cards.getBycard_id(deckcardind[i].cardid);
                    // A tubi card the account does not own is shown at level 1 with zero copies.
                    var account_card_level = account_card != null ? account_card.level : 1;
                    var account_card_amount = account_card != null ? account_card.amount : 0;
                    var account_level = DB.DAO.card_progress.getBylevelAndQuality(account_card_level, card_item.quality);
                    // With no progress row for this level and quality, the bar is shown full with
                    // just the owned count and the upgrade arrow is hidden.
                    if (account_level == null)
                    {
                        nextLevelText.text = account_card_amount.ToString();
                        levelSlider.minValue = 0;
                        levelSlider.maxValue = 100;
                        levelSlider.value = 100;
                        nextLevelArrow.enabled = false;
                    }
                    else
                    {
                        nextLevelText.text = account_card_amount.ToString() + "/" + account_level.amount.ToString();
                        levelSlider.minValue = 0;
                        levelSlider.maxValue =account_level.amount;
                        levelSlider.value = account_card_amount;

                        // The arrow appears once the owned copies reach the requirement, e.g.
                        // 10/10 or 12/10.
                        if (account_card_amount >= account_level.amount)
                        {
                            nextLevelArrow.enabled = true;
                        }
                        else
                        {
                            nextLevelArrow.enabled = false;
                        }
                    }

                    DB.Ccharacters character = DB.DAO.characters.getByyoutubers_list_id(card_item.tubi);
                    currentCharacter = character;
                    if (character !=null)
                    {
                        healthText.text = LocaleManager.formatNumber(DB.DAO.characters.getCharacterHealth(character)+ DB.DAO.characters.getHealthBonus(character));
                    }
                    else
                    {
                        healthText.text = "-";
                    }

                    DB.Ccard_item_bylevel card_item_bylevel = null;
                    if(account_card!=null)
                    {
                        card_item_bylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(deckcardind[i].cardid,account_card.level);
                    }
                    else
                    {
                        card_item_bylevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(deckcardind[i].cardid,1);
                    }

                    // Set before calculateTotalElixirCost runs at the end of this method, so the
                    // average uses this deck's tubi cost.
                    tubielixircost = card_item_bylevel.elixir_cost;
                    manaText.text = card_item_bylevel.elixir_cost.ToString();
                    levelText.text = LocaleManager.getLiteral("_ui_level", "level", account_card_level.ToString());


                    if (character != null)
                    {
                        // Publishes the tubi's character and youtuber ids for UIDuelViewer,
                        // alongside the deck id set at the top of Refill.
                        UIDuelViewer.currentCharID = character.id;
                        UIDuelViewer.currentYoutuberID = character.youtubers_list_id;
                    }
                }
            }
        }

        calculateTotalElixirCost();
    }

    void cleardeck()
    {
        for (int i = 0; i < deckcards.Count; i++)
        {
            UnityEngine.Object.Destroy(deckcards[i]);
        }

        deckcards.Clear();

    }
    void FillDeck(int deckid)
    {
        if (deckid != currentdeck)
        {
            Refill(deckid);

        }
    }

    void createDeckCard(int position, int cardid)
    {

        var card_item = DB.DAO.card_items.getByid(cardid);

        // Each card is a new instance of the CardsManager card prefab loaded from Resources.
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load("GUI/CardsManager/GUI_CardsManager_Card", typeof(GameObject))) as GameObject;
        go.SetActive(true);




        go.GetComponent<UICardsManagerCard>().Init(card_item, true, position, false, true, true, null);

        deckcards.Add(go);

        // Passing false makes the card take the slot's layout instead of keeping its world
        // position.
        go.transform.SetParent(slotNormalCardTrans[position], false);
		go.GetComponent<Canvas> ().sortingOrder = 20;
    }
    public void onGoManageDeck()
    {
		GameMode_Base.Get().Player.ManageEvent( new ShowCardManagerEvent() );
    }
    public void onStartBattle(int tutorial)
    {
        GameMode_Base.Get().ActionManager.onStartBattle(string.Empty, string.Empty);
    }
}
