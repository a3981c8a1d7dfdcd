/*
 * Builds the screen shown before a duel. It fills a horizontal snap scroller with one tier panel
 * per tier row, opens it on the player's tier, and shows the cards of one of three saved decks.
 * FillData runs the setup and ends in FillDeck, which makes sure three decks exist, restores the
 * last chosen deck from PlayerPrefs and wires the three deck buttons to an animated refill. The
 * static friend fields set by setFriend decide whether StartDuelButton starts a friendly or a
 * normal battle. The startingbattle flag it sets tells OnDestroy not to send the leave notice for
 * a friendly match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DB;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using GameAnalyticsSDK;
using System;

public class UIPreDuel : UIScreenBase
{
    [Header("Tier Panel")]
    public Transform parentTiers;
    public UIPreDuelTierPanel tierPanel;
    public TextMeshProUGUI timeRemaing;
    public HorizontalScrollSnap scrollSnap;
    public Button backToTier;

    [Header("Decks Panel")]
    public Button[] deckButton;
    public GameObject[] selectedGo;
    public UIPreDuelCard[] card;
    public Sprite commonQualitySprite;
    public Sprite rareQualitySprite;
    public Sprite epicQualitySprite;
    public Sprite legendaryQualitySprite;
    public Sprite tubiQualitySprite;
    public Animator animDeck;

    [Header("StartDuel")]
    public Button duelButton;

    private Caccounts ac;
    private List<GameObject> deckcards;
    /// <summary>
    /// Database id of the deck shown when the screen opens, not its 0–2 slot index.
    /// </summary>
    private int currentdeck;
    /// <summary>
    /// Tier count, used by ArrowsRefresh to find the last page.
    /// </summary>
    private int num_tiers;
    /// <summary>
    /// After FillData's loop this holds only the last panel instantiated; ArrowsRefresh calls
    /// RefreshTier on that one.
    /// </summary>
    private GameObject tierPanelGo;

    /// <summary>
    /// Static so that setFriend can store the friend before this screen exists; null or empty means
    /// a normal match.
    /// </summary>
    public static string friend_id = null;
    private static bool friendly_match;
    private static string nickname;
    /// <summary>
    /// Set by StartDuelButton; read by OnDestroy to tell a started battle from leaving the screen.
    /// </summary>
    bool startingbattle;

    public override void FillData()
    {
        ac = DAO.accounts.userAccount;

        timeRemaing.gameObject.SetActive(true);
        // The season name is shown in colour, followed by the time left; Update rewrites this text
        // every frame so the countdown keeps moving.
        timeRemaing.text = "<color=#00B7FF>" + LocaleManager.getLiteral(ServerController._instance.season.name_key, "num_season", ServerController._instance.season.season_num.ToString()) + "</color>: " + GameMode_Base.Get().DataManager.getSeasonRemainingTime();

        List<Ctiers_list> tiers = DAO.tiers_list.fill();
        // Tier number from the account's elo. Each panel compares it with its own tier id, and the
        // scroller pages use it minus one.
        int currentTier = DB.DAO.accounts.getTier(ac.elo);
        num_tiers = tiers.Count;
        Debug.Log(tiers.Count);
        for (int i = 0; i < tiers.Count; i++)
        {
            // Each panel is parented with worldPositionStays false so it takes the layout of
            // parentTiers. It is registered with the scroll snap before Init sets its state from
            // the loop index and tier row.
            tierPanelGo = Instantiate(tierPanel.gameObject, new Vector3(0, 0, 0), Quaternion.identity);
            tierPanelGo.gameObject.transform.SetParent(parentTiers, false);
            scrollSnap.AddChild(tierPanelGo, false);
            tierPanelGo.GetComponent<UIPreDuelTierPanel>().Init(i, ac, currentTier, tiers[i]);
        }
        // Once all children are added, the scroller rebuilds its page list and visible pages, and
        // the scale effect is turned off.
        scrollSnap.InitialiseChildObjectsFromScene();
        scrollSnap.UpdateVisible();
        scrollSnap.MovementScale = false;

        // Tier numbers start at 1 and pages at 0, so a player in tier 3 opens on page 2.
        scrollSnap.StartingScreen = DAO.accounts.getTier(ac.elo) - 1;
        scrollSnap.CurrentPage  = scrollSnap.StartingScreen;
        // Syncs the arrows and the back button with the starting page before the deck is filled.
        ArrowsRefresh();

        FillDeck();
    }

    public override void ShowData()
    {
    }

    /// <summary>
    /// Called before the screen opens; a non-empty id marks the next duel as a friendly match, and
    /// an empty or null id clears it.
    /// </summary>
    public static void setFriend(string _friend_id, string _nickname)
    {
        friend_id = _friend_id;
        friendly_match = !string.IsNullOrEmpty(_friend_id);
        nickname = _nickname;
    }

    public void OnDestroy()
    {
        if (!startingbattle)
        {
            // si sales de la pantalla de preduel sin iniciar una batalla, tenemos que informar al servidor de que salimos
            if (friendly_match)
            {
                // The request goes out with VoidCallback, so no reply is handled here.
                ServerDuelFriends duelFriends = new ServerDuelFriends();
                duelFriends.acc = (int)TubiEnums.ServerRequests.DuelFriend;
                duelFriends.operation = 1;
                duelFriends.user_id = friend_id;
                GameMode_Base.Get().ActionManager.SendToServer(duelFriends, GameMode_Base.Get().ActionManager.VoidCallback);
            }
        }
        
    }

    /// <summary>
    /// Called whenever the page changes. It passes the page index to the last-created panel, shows
    /// both arrows, then hides the one that would point past either end.
    /// </summary>
    public void ArrowsRefresh()
    {
        tierPanelGo.GetComponent<UIPreDuelTierPanel>().RefreshTier(scrollSnap.CurrentPage);

        scrollSnap.NextButton.SetActive(true);
        scrollSnap.PrevButton.SetActive(true);

        // With a single tier, page 0 is also the last page; only the previous arrow is hidden
        // there, because this is an else-if.
        if (scrollSnap.CurrentPage == 0)
        {
            scrollSnap.PrevButton.SetActive(false);
        }
        else if (scrollSnap.CurrentPage == num_tiers - 1)
        {
            scrollSnap.NextButton.SetActive(false);
        }

        // The back-to-tier button is visible only while the page shown is not the player's own
        // tier.
        if (scrollSnap.CurrentPage == DAO.accounts.getTier(ac.elo) - 1)
        {
            backToTier.gameObject.SetActive(false);
        }
        else
        {
            backToTier.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Jumps the scroller back to the player's tier page, which is the tier number minus one.
    /// </summary>
    public void TierButton()
    {
        int currentTier = DAO.accounts.getTier(ac.elo) - 1;

        StartCoroutine(WaitOneFrame(currentTier));
    }

    /// <summary>
    /// Waits until the end of the current frame before moving the scroller to the given page index.
    /// </summary>
    IEnumerator WaitOneFrame(int index)
    {
        yield return new WaitForEndOfFrame();
        scrollSnap.GoToScreen(index);
    }

    private void Update()
    {
        timeRemaing.text = "<color=#00B7FF>" + LocaleManager.getLiteral(ServerController._instance.season.name_key, "num_season", ServerController._instance.season.season_num.ToString()) + ":</color> " + GameMode_Base.Get().DataManager.getSeasonRemainingTime();
    }

    public void StartDuelButton()
    {
        // Set first, so OnDestroy skips the friendly-match leave notice once a battle has been
        // started.
        startingbattle = true;
        // Normal matches pass an empty id and friendly ones pass friend_id. In both cases nothing
        // happens unless the player's current state is a StateCardsDuel.
        if (!friendly_match)
        {
            Debug.Log("NO DUELO DE AMIGOS GOGOOGOGOGOGOG");
            BaseState playerState = GameMode_Base.Get().Player.getCurrentState();

            if (playerState != null && playerState is StateCardsDuel)
            {
                ((StateCardsDuel)playerState).onStartBattle(string.Empty);
            }
        }
        else
        {
            Debug.Log("DUELO DE AMIGOS GOGOOGOGOGOGOG");
            BaseState playerState = GameMode_Base.Get().Player.getCurrentState();
            if (playerState != null && playerState is StateCardsDuel)
            {
                Debug.Log("llamamos al onstartbattle con el friend_id=" + friend_id);
                ((StateCardsDuel)playerState).onStartBattle(friend_id);
            }
        }
    }

    /// <summary>
    /// Creates placeholder decks for the current character until three exist, then shows the
    /// remembered slot and binds each deck button to its deck id.
    /// </summary>
    private void FillDeck()
    {
        deckcards = new List<GameObject>();
        List<Caccount_deck> decks = DAO.account_deck.fill();

        if(decks.Count < 3)
        {
            for (int i = decks.Count; i < 3; i++)
            {

                Caccount_deck newdeck = new Caccount_deck();
                newdeck.character_id = DAO.characters.currentChar.id;
                // Names count from the first missing slot; with one stored deck it saves deck_1_
                // and deck_2_, each followed by the character name.
                newdeck.name = "deck_" + i + "_" + DAO.characters.currentChar.name;
                DAO.account_deck.save(newdeck);
            }
        }

        // Fetched again so that the decks just saved appear in the list with their ids.
        decks = DAO.account_deck.fill();
        // PlayerPrefs keeps the slot 1-based, with a default of 1. A stored 3 gives index 2, and a
        // stored 0 clamps to index 0.
        int deckIndex = Mathf.Clamp(PlayerPrefs.GetInt("currentdeck", 1) - 1, 0, 2);
        currentdeck = decks[deckIndex].id;

        Refill(currentdeck);

        // Listeners are cleared before adding, so repeated FillData calls don't stack handlers;
        // each lambda reads the deck id from the refetched list.
        deckButton[0].onClick.RemoveAllListeners();
        deckButton[0].onClick.AddListener(() =>
        {
            StartCoroutine(DelayRefill(decks[0].id));
        }
        );

        deckButton[1].onClick.RemoveAllListeners();
        deckButton[1].onClick.AddListener(() =>
        {
            StartCoroutine(DelayRefill(decks[1].id));
        }
        );

        deckButton[2].onClick.RemoveAllListeners();
        deckButton[2].onClick.AddListener(() =>
        {
            StartCoroutine(DelayRefill(decks[2].id));
        }
        );

        Debug.Log("currentdeck " + currentdeck);
        // Marks the restored slot and writes it back to PlayerPrefs.
        ButtonStates(deckIndex);

    }

    /// <summary>
    /// Marks slot i as chosen: its button is disabled and its marker shown, while the other two are
    /// enabled and hidden. The clamp means the switch always lands in one of its three cases, and
    /// the 1-based slot is then saved.
    /// </summary>
    public void ButtonStates(int i)
    {
        i = Mathf.Clamp(i, 0, 2);

        switch (i)
        {
            case 0:
                deckButton[0].interactable = false;
                deckButton[1].interactable = true;
                deckButton[2].interactable = true;

                selectedGo[0].SetActive(true);
                selectedGo[1].SetActive(false);
                selectedGo[2].SetActive(false);
                break;
            case 1:
                deckButton[0].interactable = true;
                deckButton[1].interactable = false;
                deckButton[2].interactable = true;

                selectedGo[0].SetActive(false);
                selectedGo[1].SetActive(true);
                selectedGo[2].SetActive(false);
                break;
            case 2:
                deckButton[0].interactable = true;
                deckButton[1].interactable = true;
                deckButton[2].interactable = false;

                selectedGo[0].SetActive(false);
                selectedGo[1].SetActive(false);
                selectedGo[2].SetActive(true);
                break;
            default:
                break;
        }

        PlayerPrefs.SetInt("currentdeck", i + 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Fires the deck change animation and waits 0.25 seconds before swapping the card contents.
    /// </summary>
    IEnumerator DelayRefill(int deckid)
    {
        animDeck.SetTrigger("Change");
        yield return new WaitForSeconds(0.25f);
        Refill(deckid);
    }

    /// <summary>
    /// For each card id in the deck, finds the card's stats at the player's owned level, or at
    /// level 1 when the account has no record of the card. Results fill the card slots in deck
    /// order, so card must have at least as many slots as the deck has cards.
    /// </summary>
    private void Refill(int deckid)
    {
        List<int> deckcards = DAO.account_deck_cards.getDeck(deckid);
        for (int i = 0; i < deckcards.Count; i++)
        {
            Ccard_item_bylevel cardbylevel = DAO.card_item_bylevel.getBycard_idAndLevel(deckcards[i], DAO.account_cards.getBycard_id(deckcards[i])?.level ?? 1);
            Ccard_items cardItem = DAO.card_items.getByid(cardbylevel.card_id);
            // A card with tubi above zero is replaced by the current character's own tubi card,
            // whose stats are looked up again at that card's owned level.
            if (cardItem.tubi > 0)
            {
                cardItem = DAO.card_items.getBytubi(DAO.characters.currentChar.youtubers_list_id);
                cardbylevel = DAO.card_item_bylevel.getBycard_idAndLevel(cardItem.id, DAO.account_cards.getBycard_id(cardItem.id)?.level ?? 1);
            }

            // quality is stored as text and parsed to the enum by member name; Enum.Parse throws
            // if no member matches.
            TubiEnums.cardquality cardQuality = (TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), cardItem.quality);
            card[i].Init(cardbylevel.elixir_cost, DAO.card_items.GetSprite(cardItem), GetQualityFrame(cardQuality, cardItem));
        }
    }

    /// <summary>
    /// Tubi cards get the tubi frame. Other cards get the frame for their quality, and any quality
    /// without a case falls back to the common frame.
    /// </summary>
    private Sprite GetQualityFrame(TubiEnums.cardquality quality, Ccard_items ci)
    {
        if (ci.tubi == 0)
        {
            switch (quality)
            {
                case TubiEnums.cardquality.common:
                    return commonQualitySprite;
                case TubiEnums.cardquality.rare:
                    return rareQualitySprite;
                case TubiEnums.cardquality.epic:
                    return epicQualitySprite;
                case TubiEnums.cardquality.legendary:
                    return legendaryQualitySprite;
                default:
                    break;
            }
        }
        else
        {
            return tubiQualitySprite;
        }

        return commonQualitySprite;
    }
}
