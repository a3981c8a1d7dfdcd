/*
 * Shows the three card decks of the current character and lets the player edit them, reading and
 * writing deck, deck-card, account-card and card-item rows through DAO. FillData makes sure three
 * deck rows exist, picks the deck id stored in PlayerPrefs or else the first deck's id, and calls
 * Refill. Refill destroys every spawned card object, then rebuilds the deck slots, the tubi card
 * panel, the owned-but-unused list and the unowned lists, and recomputes the average elixir.
 * changestate wires the slot buttons so a click stores editedcard through setCardDeck, and
 * chageDeckCard swaps a deck card for an owned one. Edits and refreshes set haschange, and
 * CloseScreen then sends all three decks before closing, with processDeck queuing an async send if
 * the call fails.
 */
using DB;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICardsManager : UIScreenBase
{
    [Header("Deck Info")]
    [SerializeField]
    private TextMeshProUGUI totalElixirDeckText;

    [Space(10)]
    [SerializeField]
    private Button[] deckButtons;

    [Space(10)]
    [SerializeField]
    private Transform[] slotNormalCardTrans;

    [Header("Parents")]
    public Transform avaiblesCardsTrans;
    public Transform notAvaiblesCardsTrans;
    public Transform lockCardsPanelTrans;

    [Header("Tubi Card Info")]
    [SerializeField]
    private GameObject tubiSlot;
    [SerializeField]
    private Image tubiImage;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI levelText;
    [SerializeField]
    private TextMeshProUGUI healthText;
    [SerializeField]
    private TextMeshProUGUI nextLevelText;
    [SerializeField]
    private TextMeshProUGUI elixirText;
    [SerializeField]
    private Image nextLevelArrow;

    [Space(10)]
    [SerializeField]
    private Slider levelSlider;
    [SerializeField]
    private ScrollRect scroll;

    [Header("FX Filled Slider")]
    [SerializeField]
    private Image filledImage;
    [SerializeField]
    private Sprite filledSpriteBlue;
    [SerializeField]
    private Sprite filledSpriteGreen;
    [SerializeField]
    private Material sliderBlueMaterial;

    /// <summary>
    /// Deck id shown now. Refill clamps it to 1..3 and uses currentdeck - 1 as the deckButtons
    /// index, so deck id 2 disables deckButtons[1].
    /// </summary>
    private int currentdeck;
    /// <summary>
    /// Canvas sorting orders: cards put back in the available list get 10, and cards placed in a
    /// slot get 20.
    /// </summary>
    private int normalcardlayer = 10;
    private int indeckcardlayer = 20;

    /// <summary>
    /// Each list holds the card objects spawned for one area. cleardeck destroys and empties all
    /// four lists, so any object not added to a list is not removed by it.
    /// </summary>
    private List<GameObject> deckcards;
    private List<GameObject> avaibleCards;
    private List<GameObject> nanCards;
    private List<GameObject> lockCards;

    public state currentstate;
    public UICardsManagerCard editedcard;
    public int editedlayer;
    /// <summary>
    /// Read by CloseScreen to decide whether the decks are sent to the server before the screen
    /// closes.
    /// </summary>
    private bool haschange = false;
    /// <summary>
    /// Elixir cost of the tubi card at its owned level, set in Refill. cleardeck leaves it as it
    /// is. calculateTotalElixirCost counts it as one extra card.
    /// </summary>
    private int tubielixircost;
    public enum state
    {
        normal,
        editmode
    }

    public UICardsManager()
        : base()
    {
    }

    public override void FillData()
    {
        // Each FillData call adds this listener. CloseScreen and processDeck remove it when the
        // screen closes.
        GameMode_EventManager.AddListener<SyncroDeckEvent>(OnDeckChange);
        // Every scroll movement calls OnSelectionChange.
        scroll.onValueChanged.AddListener(OnSelectionChange);

        currentstate = state.normal;
        deckcards = new List<GameObject>();
        avaibleCards = new List<GameObject>();
        nanCards = new List<GameObject>();
        lockCards = new List<GameObject>();

        // arreglamos el tema que no exista la tabla account deck.
        List<Caccount_deck> decks = DAO.account_deck.fill();
        // Creates the missing deck rows so decks[0], decks[1] and decks[2] exist for the buttons
        // and for CloseScreen. With one stored deck, i runs 1 and 2 and saves "deck_1_<name>" and
        // "deck_2_<name>".
        if (decks.Count < 3)
        {
            for (int i = decks.Count; i < 3; i++)
            {
                Caccount_deck fixdeck = new Caccount_deck();
                fixdeck.character_id = DAO.characters.currentChar.id;
                fixdeck.name = "deck_" + i + "_" + DAO.characters.currentChar.name;
                DAO.account_deck.save(fixdeck);
            }
        }
        // Read again so the rows just saved are in the list with their ids.
        decks = DAO.account_deck.fill();

        // The key is written by Refill on every deck change. Without it the first deck's id is
        // used. Refill clamps either value to 1..3.
        if (PlayerPrefs.HasKey("currentdeck"))
        {
            currentdeck = PlayerPrefs.GetInt("currentdeck");
        }
        else
        {
            currentdeck = decks[0].id;
        }

        Refill(currentdeck);
        
        Debug.Log("Deck1:" + decks[0].id + "Deck2:" + decks[1].id + "Deck3:" + decks[2].id);
        // Listeners are cleared before adding, so calling FillData again does not stack handlers.
        // Each lambda reads the decks list captured here, and FillDeck ignores a click on the deck
        // already shown.
        deckButtons[0].onClick.RemoveAllListeners();
        deckButtons[0].onClick.AddListener(() => { FillDeck(decks[0].id); });
        deckButtons[1].onClick.RemoveAllListeners();
        deckButtons[1].onClick.AddListener(() => { FillDeck(decks[1].id); });
        deckButtons[2].onClick.RemoveAllListeners();
        deckButtons[2].onClick.AddListener(() => { FillDeck(decks[2].id); });

        tubiSlot.GetComponent<Button>().onClick.RemoveAllListeners();
        // Bound to currentdeck at this moment. Refill rebinds it with the deck id once a tubi card
        // with an account row is found.
        tubiSlot.GetComponent<Button>().onClick.AddListener(() => { showTubiSelector(currentdeck); });

        TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.DeckManager, this);
    }

    public override void ShowData()
    {
    }

    public void OnSelectionChange(Vector2 value)
    {
        ServerController._instance.currentSessionExpireTime = 0;
    }

    /// <summary>
    /// Tenemos que hacer este calculo, ya que el update viejo de DB.... bueno no hacia el update correctamente.
    /// Por lo cual dejamos que el motro lo pille de gb  y lo cacule nostros.
    /// </summary>
    private void calculateTotalElixirCost()
    {
        // Averages elixir over the deck cards plus the tubi card, using each card's cost at the
        // level the player owns. Four cards costing 3, 4, 2 and 5 plus a tubi cost of 3 give 17 /
        // 5 = 3.4. An empty deck gives tubielixircost / 1.
        int totalelixir = 0;
        int totalcards = 0;
        foreach (GameObject go in deckcards)
        {
            UICardsManagerCard card = go.GetComponent<UICardsManagerCard>();
            // Entries without a UICardsManagerCard component are left out of both the sum and the
            // count.
            if (card != null)
            {
                Ccard_item_bylevel cibl = DAO.card_item_bylevel.getBycard_idAndLevel(card.card.id, DAO.account_cards.getBycard_id(card.card.id).level);

                totalelixir += cibl.elixir_cost;
                totalcards++;
            }
        }
        //Somamos la tubicard elixir.
        float averageElixir = ((float)tubielixircost + totalelixir) / ((float)totalcards + 1);
        totalElixirDeckText.text = LocaleManager.formatNumber(averageElixir, 1).ToString();
    }

    public void OnUnselectAll()
    {
        // Acts only in edit mode with a card selected. Going back to normal clears the slot
        // listeners and turns scrolling back on.
        if (editedcard != null && currentstate == state.editmode)
        {
            editedcard.unselect();
            changestate(state.normal);
        }
    }

    /// <summary>
    /// este evento viene de gamemode(empezando casi siempre) Su funcion para el cardmanager es sacar un refresh.
    /// Es necesario en este caso, ya que cuando empezamos una batalla, se actualiza en el server el deck escogido(index 0),
    /// si cambiamos entre decks, no actuarian los cambios ya que no estaria bien posicionado el deck descogido.
    /// </summary>
    /// <param name="e"></param>
    public void OnDeckChange(SyncroDeckEvent e)
    {
        Debug.Log("Evento de cambio de deck");
        // refresh also sets haschange, so closing after this event sends the decks.
        refresh();
    }

    private void showTubiSelector(int deckid)
    {
        GM.Get().ShowGUI(TubiEnums.GUIType.TUBICARDINFO);
    }

    private void Refill(int deckid)
    {
        // Keeps the id inside the range the three buttons cover: 7 becomes 3 and 0 becomes 1.
        deckid = Mathf.Clamp(deckid, 1, 3);
        currentdeck = deckid;
        deckButtons[0].interactable = true;
        deckButtons[1].interactable = true;
        deckButtons[2].interactable = true;

        // The shown deck's button is disabled, so only the other two can be picked.
        deckButtons[currentdeck - 1].interactable = false;

        PlayerPrefs.SetInt("currentdeck", currentdeck);
        PlayerPrefs.Save();

        // Old card objects and the tubi panel values are removed before the new deck is built.
        cleardeck();

        Caccount_deck deck = DAO.account_deck.getByid(deckid);
        Debug.Log("Entramos a rellenar el DECK");
        if (deck != null)
        {
            List<Caccount_deck_cards> cards = DAO.account_deck_cards.fillBySortedDeckIndexAndTubi(deck.id);
            int j = 0;
            bool deckCards_reorder = false;
            // When exactly one card is stored at deckindex 0, the stored indexes are used as they
            // are. Otherwise non-tubi cards get 0, 1, 2… in list order, and each new index is
            // saved. Three cards all stored at 0 are saved as 0, 1 and 2.
            var deck_cards_pos_0 = cards.FindAll(c => c.deckindex == 0);

            Debug.Log("deck_cards_pos_0 " + deck_cards_pos_0.Count);
            if (deck_cards_pos_0.Count == 1)
            {
                deckCards_reorder = true;
            }

            for (int i = 0; i < cards.Count; i++)
            {
                Ccard_items card = DAO.card_items.getByid(cards[i].cardid);
                Debug.Log("CARDS DECK id=" + cards[i].cardid + " name: " + card.name + " deckIndex: " + cards[i].deckindex);
                // Cards with tubi 0 fill the normal slots. Any other card fills the tubi panel
                // instead.
                if (card.tubi == 0)
                {
                    if (deckCards_reorder)
                    {
                        createDeckCard(cards[i].deckindex, cards[i].cardid);
                    }
                    else
                    {
                        createDeckCard(j, cards[i].cardid);
                        //update card on deck.
                        cards[i].deckindex = j;
                        DAO.account_deck_cards.save(cards[i]);
                        j++;
                    }
                }
                else
                {
                    // The tubi card is kept at deckindex -1 in storage, so it never takes a normal
                    // slot.
                    if (cards[i].deckindex != -1)
                    {
                        cards[i].deckindex = -1;
                        DAO.account_deck_cards.save(cards[i]);
                    }
                    // The panel's image, level and progress come from the card matched to the
                    // current character's youtubers_list_id. The elixir cost below reads the level
                    // row of cards[i].cardid.
                    Ccard_items tubicard = DAO.card_items.getBytubi(DAO.characters.currentChar.youtubers_list_id);
                    if (tubicard != null)
                    {
                        tubiImage.enabled = true;
                        tubiImage.sprite = DAO.card_items.GetSprite(tubicard);
                        Debug.Log("el youtuber id es:" + tubicard.id);

                        Caccount_cards acc = DAO.account_cards.getBycard_id(tubicard.id);
                        if (acc != null)
                        {
                            Debug.Log("ac no es null");
                            // A null progress row for this level and quality shows a full 100/100
                            // slider and the owned amount alone, with the arrow hidden.
                            Ccard_progress progress = DAO.card_progress.getBylevelAndQuality(acc.level, tubicard.quality);
                            levelText.text = LocaleManager.getLiteral("_ui_level", "level", acc.level.ToString());

                            Ccharacters chartubi = DAO.characters.getByyoutubers_list_id(tubicard.tubi);
                            if (chartubi != null)
                            {
                                // Shown health is the character's base health plus its health
                                // bonus.
                                healthText.text = LocaleManager.formatNumber(DAO.characters.getCharacterHealth(chartubi) + DAO.characters.getHealthBonus(chartubi));
                            }
                            else
                            {
                                healthText.text = "-";
                            }

                            if (progress == null)
                            {
                                nextLevelText.text = acc.amount.ToString();
                                levelSlider.minValue = 0;
                                levelSlider.maxValue = 100;
                                levelSlider.value = 100;
                                nextLevelArrow.enabled = false;
                            }
                            else
                            {
                                nextLevelText.text = acc.amount.ToString() + "/" + progress.amount.ToString();
                                levelSlider.minValue = 0;
                                levelSlider.maxValue = progress.amount;
                                levelSlider.value = acc.amount;
                                // Once the owned amount reaches the amount needed, the arrow shows
                                // and the fill switches to the green sprite with the blue
                                // material. For example, 12/10 shows the arrow and 7/10 does not.
                                if (acc.amount >= progress.amount)
                                {
                                    nextLevelArrow.enabled = true;
                                    filledImage.material = sliderBlueMaterial;
                                    filledImage.sprite = filledSpriteGreen;
                                }
                                else
                                {
                                    nextLevelArrow.enabled = false;
                                    filledImage.material = null;
                                    filledImage.sprite = filledSpriteBlue;
                                }
                            }

                            Ccard_item_bylevel cibl = DAO.card_item_bylevel.getBycard_idAndLevel(cards[i].cardid, acc.level);
                            elixirText.text = cibl.elixir_cost.ToString();
                            tubielixircost = cibl.elixir_cost;

                            tubiSlot.GetComponent<Button>().onClick.RemoveAllListeners();
                            tubiSlot.GetComponent<Button>().onClick.AddListener(() => { showTubiSelector(deckid); });
                        }
                        else
                        {
                            //control por si fallan cosas en el server o en el price
                            Debug.Log("ac es null!!!");
                            // With no account row for the tubi card, a row at level 1 with amount
                            // 1 is saved and Refill returns. The remaining cards, the card lists,
                            // panel visibility and the elixir average are not built in this call.
                            Caccount_cards newCard = new Caccount_cards();

                            newCard.amount = 1;
                            newCard.card_id = tubicard.id;
                            newCard.level = 1;
                            DAO.account_cards.save(newCard);
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            Debug.Log("deck es null");
        }

        // These run after the deck loop because FillAvaibleCards leaves out cards that are in
        // currentdeck.
        FillAvaibleCards();
        FillNaNAndLock();

        // An empty panel is hidden. A filled panel is shown again, as an earlier deck may have
        // hidden it, and its layout is rebuilt now, so sizes are right on this frame instead of
        // the next.
        if (avaibleCards.Count == 0)
        {
            avaiblesCardsTrans.gameObject.SetActive(false);
        }
        else
        {
            avaiblesCardsTrans.gameObject.SetActive(true);
            LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)avaiblesCardsTrans);
        }

        if (nanCards.Count == 0)
        {
            notAvaiblesCardsTrans.gameObject.SetActive(false);
        }
        else
        {
            notAvaiblesCardsTrans.gameObject.SetActive(true);
            LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)notAvaiblesCardsTrans);
        }

        if (lockCards.Count == 0)
        {
            lockCardsPanelTrans.gameObject.SetActive(false);
        }
        else
        {
            lockCardsPanelTrans.gameObject.SetActive(true);
            LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)lockCardsPanelTrans);
        }

        // Runs last so deckcards holds the slot cards of this deck.
        calculateTotalElixirCost();
    }

    private void cleardeck()
    {
        // Resets the tubi panel to empty so a deck without a tubi card shows no stale values.
        tubiImage.enabled = false;
        levelText.text = string.Empty;
        healthText.text = string.Empty;
        nextLevelText.text = string.Empty;
        elixirText.text = string.Empty;
        levelSlider.minValue = 0;
        levelSlider.maxValue = 10;
        levelSlider.value = 0;
        nextLevelArrow.enabled = false;

        for (int i = 0; i < deckcards.Count; i++)
        {
            // Destroy takes effect at the end of the frame. The lists are cleared now so the new
            // objects built in this frame are the only ones tracked.
            GameObject.Destroy(deckcards[i]);
        }
        deckcards.Clear();

        for (int i = 0; i < avaibleCards.Count; i++)
        {
            Debug.Log("Quitamos la carta :" + avaibleCards[i].GetComponent<UICardsManagerCard>().card.name);
            GameObject.Destroy(avaibleCards[i]);
        }
        avaibleCards.Clear();

        for (int i = 0; i < lockCards.Count; i++)
        {
            GameObject.Destroy(lockCards[i]);
        }
        lockCards.Clear();

        for (int i = 0; i < nanCards.Count; i++)
        {
            GameObject.Destroy(nanCards[i]);
        }
        nanCards.Clear();
    }

    private void createDeckCard(int position, int cardid)
    {
        Ccard_items card = DAO.card_items.getByid(cardid);

        // The card prefab is loaded from Resources and created without a parent. It is parented
        // only if a slot exists for the position.
        GameObject newCard = ((GameObject)GameObject.Instantiate(Resources.Load("GUI/CardsManager/GUI_CardsManager_Card", typeof(GameObject))));
        newCard.SetActive(true);

        newCard.GetComponent<UICardsManagerCard>().Init(card, true, position, true, true, false, this);

        // A position past the last slot, or an empty slot, deletes the card's deck-card row looked
        // up by card id. The spawned object is not added to deckcards.
        if (position < slotNormalCardTrans.Length && slotNormalCardTrans[position] != null)
        {
            deckcards.Add(newCard);
            newCard.transform.SetParent(slotNormalCardTrans[position], false);
        }
        else
        {
            Debug.Log("una carta de mas en el deck??!?!?!??! reiniciamos el deck?");
            DAO.account_deck_cards.Delete(DAO.account_deck_cards.getBycardid(card.id));
        }
        newCard.GetComponent<Canvas>().sortingOrder = indeckcardlayer;
    }

    private void FillAvaibleCards()
    {
        //Filtramos las cartas que tenemos, y ordenamos por orden de card_item.level, seguidamente por card_item.quality y para acabar por elixir.
        List<Caccount_cards> ac = DAO.account_cards.fill();
        List<Caccount_cards> orderedList = null;
        try
        {
            // Sorts owned cards by card level, then quality index, then elixir cost at the owned
            // level. If any key lookup throws, rows with card_id -1 are deleted and the list is
            // read again and left unsorted.
            orderedList = (from x in ac orderby DAO.card_items.getByid(x.card_id).level, DAO.account_deck_cards.getQualityIndex(x.card_id), DAO.card_item_bylevel.getBycard_idAndLevel(x.card_id, x.level).elixir_cost select x).ToList();
        }
        catch
        {
            for (int i = 0; i < ac.Count; i++)
            {
                if (ac[i].card_id == -1)
                {
                    DAO.account_cards.Delete(DAO.account_cards.getBycard_id(-1));
                    Debug.LogError("Server me ha mandado un a carta con id -1 -> No ordenamos cartas");
                }
            }

            ac = DAO.account_cards.fill();
            orderedList = ac;
        }

        for (int i = 0; i < orderedList.Count; i++)
        {
            Ccard_items card = DAO.card_items.getByid(orderedList[i].card_id);
            // Only cards that are not in the shown deck are listed. Tubi cards are never listed,
            // and a card id with no card_items row is logged and skipped.
            if (DAO.account_deck_cards.getBycardid(orderedList[i].card_id, currentdeck) == null)
            {
                if (card != null)
                {
                    if (card.tubi == 0)
                    {
                        // Created straight under avaiblesCardsTrans, with local layout values
                        // kept.
                        GameObject newCard = ((GameObject)GameObject.Instantiate(Resources.Load("GUI/CardsManager/GUI_CardsManager_Card", typeof(GameObject)), avaiblesCardsTrans, false));
                        newCard.SetActive(true);

                        newCard.GetComponent<UICardsManagerCard>().Init(card, false, -1, true, true, false, this);
                        avaibleCards.Add(newCard);
                    }
                }
                else
                {
                    Debug.LogError("Card null en accound cards! " + orderedList[i].card_id);
                }
            }
        }
    }

    private void FillNaNAndLock()
    {
        // Takes the card items with available 1 and sorts them by level, quality index and level-1
        // elixir cost, so the order matches the owned list.
        List<Ccard_items> card_items = DAO.card_items.fillByavailable(1);
        List<Ccard_items> aval = (from x in card_items orderby x.level, DAO.account_deck_cards.getQualityIndex(x.id), DAO.card_item_bylevel.getBycard_idAndLevel(x.id, 1).elixir_cost select x).ToList();

        int maxLevel = DAO.characters.getMaxCharLevel();

        for (int i = 0; i < aval.Count; i++)
        {
            if (DAO.account_cards.getBycard_id(aval[i].id) == null && aval[i].tubi == 0)
            {
                GameObject newCard = ((GameObject)GameObject.Instantiate(Resources.Load("GUI/CardsManager/GUI_CardsManager_Card", typeof(GameObject))));
                newCard.SetActive(true);

                // An unowned, non-tubi card goes to the not-available panel when its level is at
                // most getMaxCharLevel, and to the lock panel otherwise. With a maximum of 5, a
                // level 3 card goes to the first panel and a level 7 card to the lock panel.
                if (aval[i].level <= maxLevel)
                {
                    newCard.GetComponent<UICardsManagerCard>().Init(aval[i], false, -1, false, true, false, this);

                    newCard.transform.SetParent(notAvaiblesCardsTrans, false);
                    nanCards.Add(newCard);
                }
                else
                {
                    newCard.GetComponent<UICardsManagerCard>().Init(aval[i], false, -1, false, false, false, this);

                    newCard.transform.SetParent(lockCardsPanelTrans, false); // ViewportLockHolder
                    lockCards.Add(newCard);
                }
            }
        }
    }

    private void FillDeck(int deckid)
    {
        // Clicking the deck already shown does nothing, so no rebuild happens.
        if (deckid != currentdeck)
        {
            Refill(deckid);
        }
    }

    public void changestate(state newstate)
    {
        currentstate = newstate;
        if (currentstate == state.editmode)
        {
            // In edit mode, a slot click places editedcard in the slot pressed.
            for (int i = 0; i < slotNormalCardTrans.Length; i++)
            {
                // The index is copied so each lambda keeps its own slot number. Capturing i would
                // give every handler the final value, slotNormalCardTrans.Length.
                int index = i;
                slotNormalCardTrans[i].GetComponent<Button>().onClick.RemoveAllListeners();
                slotNormalCardTrans[i].GetComponent<Button>().onClick.AddListener(() => { editedcard.deckindex = index; setCardDeck(); });
            }
        }
        else
        {
            // Only normal mode turns scrolling back on. Edit mode does not change the scroll here.
            enableScroll(true);
            for (int i = 0; i < slotNormalCardTrans.Length; i++)
            {
                slotNormalCardTrans[i].GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }
    }

    public void setCardDeck()
    {
        // Tubi cards are ignored. Only normal cards can be placed in a slot.
        if (editedcard.card.tubi == 0)
        {
            haschange = true;

            int maxcards = DAO.game_balance.gb_card_deck_limit_cards.value;
            int maxelixir = DAO.game_balance.gb_card_deck_limit_elixir.value;
            int currentcardcount = DAO.account_deck_cards.getBydeckidList(currentdeck).Count;
            int totalelixir = DAO.account_deck_cards.getTotalElixir(currentdeck);

            //Quitamos el limite de cartas y elixir.
            {
                Caccount_deck_cards accountdecardcard = new Caccount_deck_cards();

                accountdecardcard.cardid = editedcard.card.id;
                accountdecardcard.deckid = currentdeck;
                accountdecardcard.deckindex = editedcard.deckindex;

                // Saves a new deck-card row at the slot stored in editedcard.deckindex by the slot
                // click handler.
                DAO.account_deck_cards.save(accountdecardcard);

                if (editedcard != null)
                {
                    // Destroy is deferred to the end of the frame, so editedcard.deckindex and
                    // editedcard.card are still readable when createDeckCard runs below.
                    GameObject.Destroy(editedcard.gameObject);
                }
                // Leaves edit mode first, so the slot listeners are gone before the new card is
                // placed.
                changestate(state.normal);
                createDeckCard(editedcard.deckindex, editedcard.card.id);

                calculateTotalElixirCost();
            }
        }
    }

    public void chageDeckCard(UICardsManagerCard indeck, UICardsManagerCard outdeck)
    {
        // Needs both cards. indeck takes outdeck's slot, and outdeck goes back to the available
        // list.
        if (indeck != null && outdeck != null)
        {
            haschange = true;
            Caccount_deck_cards account_deck_card = new Caccount_deck_cards();

            account_deck_card.cardid = indeck.card.id;
            account_deck_card.deckid = currentdeck;
            account_deck_card.deckindex = outdeck.deckindex;

            // The incoming card is saved at the outgoing card's index before the outgoing card's
            // row for this deck is deleted.
            DAO.account_deck_cards.save(account_deck_card);

            Caccount_deck_cards delAcc = DAO.account_deck_cards.getBycardid(outdeck.card.id, currentdeck);
            if (delAcc != null)
            {
                DAO.account_deck_cards.Delete(delAcc);
            }

            if (outdeck != null)
            {
                outdeck.transform.SetParent(avaiblesCardsTrans);
            }

            if (indeck != null)
            {
                // The position is copied first and the parent change keeps world position, so the
                // incoming card lands where the outgoing one was.
                indeck.transform.position = outdeck.transform.position;
            }

            if (indeck != null)
            {
                indeck.transform.SetParent(slotNormalCardTrans[outdeck.deckindex], true);
            }

            if (outdeck != null)
            {
                outdeck.GetComponent<Canvas>().sortingOrder = normalcardlayer;
            }

            if (indeck != null)
            {
                indeck.GetComponent<Canvas>().sortingOrder = indeckcardlayer;
            }

            editedlayer = 0;

            if (indeck != null && outdeck != null)
            {
                // deckindex is copied before outdeck is reset to -1, because the copy reads
                // outdeck's old slot.
                indeck.deckindex = outdeck.deckindex;
            }

            if (indeck != null)
            {
                indeck.indeck = true;
            }

            if (outdeck != null)
            {
                outdeck.deckindex = -1;
            }

            if (outdeck != null)
            {
                outdeck.indeck = false;
            }

            // The lists are updated so cleardeck destroys the right objects and
            // calculateTotalElixirCost counts the new deck.
            if (deckcards != null)
            {
                deckcards.Add(indeck.gameObject);
            }

            if (deckcards != null)
            {
                deckcards.Remove(outdeck.gameObject);
            }

            if (avaibleCards != null && indeck != null)
            {
                avaibleCards.Remove(indeck.gameObject);
            }

            if (avaibleCards != null && outdeck != null)
            {
                avaibleCards.Add(outdeck.gameObject);
            }
            calculateTotalElixirCost();
        }
    }

    public void refresh()
    {
        // Rebuilds the shown deck, returns to normal mode and marks a change, so closing sends the
        // decks.
        Refill(currentdeck);
        changestate(state.normal);
        haschange = true;
    }

    public void enableScroll(bool active)
    {
        scroll.enabled = active;
    }

    public override void CloseScreen()
    {
        // With changes, the screen closes from processDeck after the server answers. Without
        // changes, it closes now. Both paths need the three deck rows that FillData guaranteed.
        if (haschange)
        {
            Debug.Log("close deck manager");
            List<Caccount_deck> decks = DAO.account_deck.fill();
            ServerDecks t = new ServerDecks();

            t.acc = (int)TubiEnums.ServerRequests.SetDecks;
            t.deck1 = DAO.account_deck_cards.getDeck(decks[0].id);
            t.deck2 = DAO.account_deck_cards.getDeck(decks[1].id);
            t.deck3 = DAO.account_deck_cards.getDeck(decks[2].id);

            GameMode_Base.Get().ActionManager.SendToServer(t, processDeck);
        }
        else
        {
            CloseScreen(true);
            GameMode_EventManager.RemoveListener<SyncroDeckEvent>(OnDeckChange);
        }
    }

    private void processDeck(string response, bool ok)
    {
        Debug.Log("processDeck: procesando la respuesta del server del processdeck.");
        // A decoded answer closes the screen and removes the listener, whether the code is Ok or
        // not.
        if (ok && response != null)
        {
            DeckResponse cardsResponse = ServerController.Decode<DeckResponse>(response);
            if (cardsResponse.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                CloseScreen(true);
                GameMode_EventManager.RemoveListener<SyncroDeckEvent>(OnDeckChange);
            }
            else
            {
                GameMode_EventManager.RemoveListener<SyncroDeckEvent>(OnDeckChange);
                CloseScreen(true);
            }
        }
        else
        {
            // With no answer, the same three-deck payload is built again and queued with
            // SendToServerAsync, and the screen closes without waiting.
            Debug.Log("servidor no Disponible, encolo la peticion como asincrona, ya la mandaremos cuando podamos.");
            List<Caccount_deck> decks = DAO.account_deck.fill();
            ServerDecks t = new ServerDecks();

            t.acc = (int)TubiEnums.ServerRequests.SetDecks;
            t.deck1 = DAO.account_deck_cards.getDeck(decks[0].id);
            t.deck2 = DAO.account_deck_cards.getDeck(decks[1].id);
            t.deck3 = DAO.account_deck_cards.getDeck(decks[2].id);

            GameMode_Base.Get().ActionManager.SendToServerAsync(t);
            CloseScreen(true);
        }
    }
}
