/*
 * Represents one entry in a horizontal scroll of character cards. Init stores the card, its index
 * in the scroll and its lock state, wires the button to snap the scroll to that index, and fills
 * the portrait, health and proactivity pips from the character linked to the card's tubi. Select
 * makes this card a deck's tubi card and opens the options panel, and UnSelect closes that panel.
 */
#region

using TMPro;
#endregion

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class UITubiCardInfoItem : MonoBehaviour {
    [Header("Tubi Info")]
    [SerializeField]
    private Image tubiImage;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI healthText;

    [Space(10)]
    [SerializeField]
    private GameObject optionsPanelGo;

    [SerializeField]
    private GameObject lockPanelGo;

    [SerializeField]
    private Button itemButton;

    [Header("Proactivity Levels")]
    [SerializeField]
    private GameObject proactivityLevel1;

    [SerializeField]
    private GameObject proactivityLevel2;

    [SerializeField]
    private GameObject proactivityLevel3;

    [SerializeField]
    private GameObject proactivityLevel4;

    /// <summary>
    /// Set by Init; GetItem, Select and the click handler all read these fields, so Init must run
    /// first.
    /// </summary>
    private DB.Ccard_items item;

    private int screen;
    private HorizontalScrollSnap scrollSnap;
    private bool unlocked;

    public void Init(DB.Ccard_items _item, int _screen, HorizontalScrollSnap _scrollSnap, bool _unlocked) {
      item = _item;
      scrollSnap = _scrollSnap;
      screen = _screen;
      unlocked = _unlocked;

      // Clearing first keeps a re-initialized item from firing several click handlers.
      itemButton.onClick.RemoveAllListeners();
      itemButton.onClick.AddListener(delegate
      {
        // The delegate reads the screen and scrollSnap fields when clicked, so a later Init
        // changes where the click snaps to.
        OnClick(screen, scrollSnap);
      });

      DB.Caccount_cards card = DB.DAO.account_cards.getByid(item.id);

      item = _item;
      scrollSnap = _scrollSnap;

      DB.Cyoutuber_list ytb = DB.DAO.youtuber_list.getByid(item.tubi);
      DB.Ccharacters character = DB.DAO.characters.getByyoutubers_list_id(item.tubi);
      DB.Caccount_cards tubiCard = DB.DAO.account_cards.getBycard_id(item.id);

      healthText.text = LocaleManager.formatNumber((long)DB.DAO.characters.getCharacterHealth(character));

      tubiImage.sprite = DB.DAO.youtuber_list.GetCharacterPortrait(ytb.id, TubiEnums.CharStage.Adult);

      // The options panel always starts closed; only Select opens it.
      if (unlocked) {
        lockPanelGo.SetActive(false);
        optionsPanelGo.SetActive(false);
      }
      else {
        lockPanelGo.SetActive(true);
        optionsPanelGo.SetActive(false);
      }

      // Proactivity points select a reward row, whose max_proactivity sets how many pips are
      // shown.
      float points = DB.DAO.proactivity_reward.calculateProactivityValue(character);
      DB.Cproactivity_reward cproactivityReward = DB.DAO.proactivity_reward.getRewardPerProactivity(points);
      ShowProactivityLevels(cproactivityReward);
    }

    public DB.Ccard_items GetItem() {
      return item;
    }

    public void OnClick(int screen, HorizontalScrollSnap scrollSnap) {
      scrollSnap.GoToScreen(screen);
    }

    /// <summary>
    /// Only an unlocked item changes the deck. It replaces the deck's tubi card when that is a
    /// different card or missing, deleting the old row before saving the new one. The options panel
    /// opens either way.
    /// </summary>
    public void Select(int deckid) {
      DB.Caccount_deck_cards caccountDeckTubiCard = DB.DAO.account_deck_cards.getTubiCard(deckid); 

      if (unlocked) {
        DB.Caccount_deck_cards caccountDeckCard = new DB.Caccount_deck_cards();
        if ((caccountDeckTubiCard != null && caccountDeckTubiCard.cardid != item.id) || (caccountDeckTubiCard == null)) {
          caccountDeckCard.cardid = item.id;
          caccountDeckCard.deckid = deckid;
          Debug.Log("metemos la carta de este tubi en el deck:" + item.id);
          if (caccountDeckTubiCard != null) {
            Debug.Log("sacamos la carta de este tubi en el deck:" + caccountDeckTubiCard.cardid);
            DB.DAO.account_deck_cards.Delete(caccountDeckTubiCard);
          }
          DB.DAO.account_deck_cards.save(caccountDeckCard);
        }
      }
      optionsPanelGo.SetActive(true);
    }

    public void UnSelect() {
      optionsPanelGo.SetActive(false);
    }

    /// <summary>
    /// Shows no pips up to 20, then one more for each step of 20. For example, 55 shows two pips,
    /// and anything above 80 shows all four.
    /// </summary>
    private void ShowProactivityLevels(DB.Cproactivity_reward reward) {
      if (reward.max_proactivity <= 20) {
        proactivityLevel1.SetActive(false);
        proactivityLevel2.SetActive(false);
        proactivityLevel3.SetActive(false);
        proactivityLevel4.SetActive(false);
      }
      else if (reward.max_proactivity <= 40) {
        proactivityLevel1.SetActive(true);
        proactivityLevel2.SetActive(false);
        proactivityLevel3.SetActive(false);
        proactivityLevel4.SetActive(false);
      }
      else if (reward.max_proactivity <= 60) {
        proactivityLevel1.SetActive(true);
        proactivityLevel2.SetActive(true);
        proactivityLevel3.SetActive(false);
        proactivityLevel4.SetActive(false);
      }
      else if (reward.max_proactivity <= 80) {
        proactivityLevel1.SetActive(true);
        proactivityLevel2.SetActive(true);
        proactivityLevel3.SetActive(true);
        proactivityLevel4.SetActive(false);
      }
      else {
        proactivityLevel1.SetActive(true);
        proactivityLevel2.SetActive(true);
        proactivityLevel3.SetActive(true);
        proactivityLevel4.SetActive(true);
      }
    }
  }
