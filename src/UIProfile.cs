/*
 * Fills a profile screen from a server UserProfileResponse: fill copies the nickname, elo,
 * collection and match counts into texts and sliders, shows the best character with its health,
 * passes the winning deck to filldeck for card images and quality frames, and picks which friend
 * button is visible. fill must run before AddFriend or DeleteFriend, since both send the userid it
 * stores. Each of those sends a Friends request and toggles the buttons at once, and
 * ManageFriendResponse only refreshes the friends list of an open extended profile screen.
 * FillData and ShowData are empty, so the screen's content comes only from fill.
 */
using System.Collections.Generic;
using System.Linq;
using DB;
using TMPro;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;

public class UIProfile : UIScreenBase
{
    #region variables
    
    #region user
    [SerializeField] private GameObject AccountBoxContents;
    [SerializeField] private TextMeshProUGUI tubiTagText;
    [SerializeField] private TextMeshProUGUI rankText;
    [SerializeField] private TextMeshProUGUI TubiIdText;
    [SerializeField] private TextMeshProUGUI RankingTextLeague;
    [SerializeField] private Image rankImage;
    #endregion user
    
    #region tubis
    [Space(10.0f)]
    [SerializeField] private TextMeshProUGUI tubiNumText;
    [SerializeField] private TextMeshProUGUI bousXpText;
    [SerializeField] private Slider evolutionSlider;
    [SerializeField] private TextMeshProUGUI evolutionText;
    #endregion tubis
    
    #region cards
    [Space(10.0f)]
    [SerializeField] private TextMeshProUGUI victoryText;
    [SerializeField] private Slider tubiCardsSlider;
    [SerializeField] private TextMeshProUGUI tubiCardsText;
    #endregion cards
    
    #region best tubi
    
    [Space(10.0f)]
    [SerializeField] private TextMeshProUGUI tubiNameText;
    [SerializeField] private TextMeshProUGUI tubiLevelText;
    [SerializeField] private Slider tubiHealthSlider;
    [SerializeField] private TextMeshProUGUI tubiHealthText;
    [SerializeField] private TextMeshProUGUI tubiVictoryText;
    [SerializeField] private Image tubiImage;
    /// <summary>
    /// One card image per deck slot; filldeck indexes it by deck position, so its count caps how
    /// many winning-deck cards are shown.
    /// </summary>
    [SerializeField] private List<Image> ImageCard;
    /// <summary>
    /// Frame images parallel to ImageCard: filldeck uses the same index for both lists, so this one
    /// needs at least as many entries as ImageCard.
    /// </summary>
    [SerializeField] private List<Image> MarcoCard;
    #endregion best tubi
    #region quality sprites
    
    [Space(10.0f)]
    [SerializeField] private Sprite commonQualitySprite;
    [SerializeField] private Sprite rareQualitySprite;
    [SerializeField] private Sprite epicQualitySprite;
    [SerializeField] private Sprite legendaryQualitySprite;
    [SerializeField] private Sprite tubiQualitySprite;
    #endregion quality sprites
    #region stats

    [Space(10.0f)]
    [SerializeField] private TextMeshProUGUI matches_played;
    [SerializeField] private TextMeshProUGUI matches_win;
    [SerializeField] private TextMeshProUGUI fan_record;
    [SerializeField] private TextMeshProUGUI CollectionTubis;
    [SerializeField] private TextMeshProUGUI TotalUniqueCards;
    [SerializeField] private GameObject DeckPanel;
    #endregion stats
    #region buttons

    [Space(10.0f)]
    [SerializeField] private Button add_friend;
    [SerializeField] private Button delete_friend;
    /// <summary>
    /// Set by fill from the viewed profile and sent by AddFriend and DeleteFriend as the target
    /// user.
    /// </summary>
    private string userid;
    private int accepts_req;
    #endregion
    #endregion variables
    #region UIMethods


    public override void FillData()
    {
        
    }

    public override void ShowData()
    {

    }
    
    /// <summary>
    /// Returns the enum member that is largest under the default comparer, which is the one with
    /// the highest underlying value; Enumerable.Max throws InvalidOperationException for an enum
    /// with no members.
    /// </summary>
    private TEnum GetHighestValue<TEnum>() 
    {
        return Enumerable.Max(Enumerable.Cast<TEnum>(System.Enum.GetValues(typeof(TEnum))));
    }
    public void AcceptsRequests(int accepts_requests)
    {
        accepts_req= accepts_requests;
    }
    public void fill(UserProfileResponse response)
    {
        Debug.Log("FIIIILLLL");
        userid=response.userid;
        tubiTagText.text = response.nickname;
        rankText.text = response.elo.ToString();
        tubiNumText.text = response.num_characters.ToString();
        evolutionSlider.minValue = 0;
        evolutionSlider.value = response.total_evolutions;

        
        int value = (int)GetHighestValue<CharStage>();
        // The evolution maximum is characters times the highest CharStage value: with 10
        // characters and a highest stage value of 3, the slider runs from 0 to 30 and the text
        // reads "total_evolutions/30".
        evolutionSlider.maxValue = response.num_characters*value;
        evolutionText.text = response.total_evolutions.ToString()+ "/" +(response.num_characters*value).ToString();
        
        tubiCardsSlider.minValue = 0;
        tubiCardsSlider.maxValue = response.totalcards;
        tubiCardsSlider.value = response.avaiblecards;
        tubiCardsText.text = response.avaiblecards.ToString() +
                             "/" + response.totalcards.ToString();

        // The displayed name is the best character's list entry name, looked up through
        // LocaleManager as a key.
        tubiNameText.text = LocaleManager.getLiteral(DAO.youtuber_list.getByid(response.besttubi.youtubers_list_id).name);
        tubiLevelText.text = LocaleManager.getLiteral("_ui_level", "level", response.besttubi.level.ToString());
        tubiHealthSlider.minValue = 0;
        // The tier number from getTier is appended to the key prefix, so tier 2 looks up
        // "_ui_duel_tier_name_02".
        RankingTextLeague.text= LocaleManager.getLiteral("_ui_duel_tier_name_0" + DB.DAO.accounts.getTier(response.elo)); 

        
        matches_played.text = response.total_matches.ToString();
        matches_win.text = response.accountvictories.ToString();
        fan_record.text = response.max_elo.ToString();
        int totalNum = response.num_characters;
        int totalevol = response.total_evolutions;
        
        // Counts the rows that fillByavailable(1) returns from the character list.
        int avaibaleTubis = DAO.youtuber_list.fillByavailable(1).Count;
        int value2 = (int)GetHighestValue<CharStage>()-3;
        // The text is total evolutions minus one over available characters times the highest
        // CharStage value minus 3: with 20 evolutions, 12 available characters and a highest stage
        // value of 5 it reads "19/24".
        CollectionTubis.text = (totalevol - 1).ToString() + "/" +
                               ((avaibaleTubis) * (value2)).ToString();
        TotalUniqueCards.text = response.avaiblecards.ToString()+ 
                                  "/" + response.totalcards.ToString();
        
        // The health bonus and the formatted user ID are shown only when the best character
        // belongs to the local account; for anyone else the ID is blank and the health text is the
        // health value stored in the response.
        if (response.besttubi.accounts_id == DAO.accounts.userAccount.id)
        {
            int MaxHealth = DAO.characters.getCharacterHealth(response.besttubi);
            int HealthBonus = DAO.characters.getHealthBonus(response.besttubi);
            
            tubiHealthText.text = LocaleManager.formatNumber(MaxHealth + HealthBonus, 0);
            // The maximum is the base health and the value includes the bonus; a Unity Slider
            // clamps value to maxValue, so a positive bonus shows as a full bar and only the text
            // carries the sum.
            tubiHealthSlider.maxValue = MaxHealth;
            tubiHealthSlider.value = MaxHealth + HealthBonus;
            
            TubiIdText.text = "ID: " + LocaleManager.separeInParts(response.userid.ToString(), 4, "-"); 
        }
        else{
            TubiIdText.text = string.Empty;
            tubiHealthText.text = response.besttubi.health.ToString();
            tubiHealthSlider.maxValue = DAO.characters.getCharacterHealth(response.besttubi); 
            tubiHealthSlider.value = DAO.characters.getCharacterHealth(response.besttubi); 
        }

        victoryText.text = response.accountvictories.ToString();
        tubiVictoryText.text = response.besttubi.numVictories.ToString();
        tubiImage.sprite = DAO.youtuber_list.GetCharacterPortrait(response.besttubi.youtubers_list_id, CharStage.Adult);
        rankImage.sprite = DAO.accounts.getEloImage(response.elo);
        // A null winner_deck hides the deck panel; a non-null one leaves the panel's active state
        // as it was and only updates its slots.
        if (response.winner_deck != null)
        {
            filldeck(response.winner_deck);

        }
        else
        {
            DeckPanel.SetActive(false);
        }
        // For a friend or for the player's own profile, the delete button shows only when the
        // profile is someone else's, and the add button is hidden. For anyone else, the add button
        // shows only when response.accept_requests is 1; otherwise neither button is shown.
        if(response.is_friend == 1 || DAO.accounts.userAccount.userid == response.userid)
        {
            if(DAO.accounts.userAccount.userid != response.userid)
                delete_friend.gameObject.SetActive(true);
            else
                delete_friend.gameObject.SetActive(false);
            add_friend.gameObject.SetActive(false);
        }
        else if(response.accept_requests == 1)
        {
            delete_friend.gameObject.SetActive(false);
            add_friend.gameObject.SetActive(true);
        }else
        {
            delete_friend.gameObject.SetActive(false);
            add_friend.gameObject.SetActive(false);
        }
        Debug.Log("FIIIILLLL2");
        // The account box is activated last, after every field is written.
        AccountBoxContents.SetActive(true);
    }

    /// <summary>
    /// Walks winner_deck by index. Ids with no card row are skipped and leave their slot unchanged,
    /// and positions past ImageCard's count only log an error. A card with tubi 0 gets a frame
    /// chosen by its quality string; any other tubi value gets tubiQualitySprite.
    /// </summary>
    void filldeck(List<int> winner_deck)
    {
        for (int i = 0; i < winner_deck.Count; i++)
        {
                    Ccard_items cItem = DAO.card_items.getByid(winner_deck[i]);

                if (cItem != null)
                {

                    if (i < ImageCard.Count)
                    {
                        ImageCard[i].sprite = DAO.card_items.GetSprite(cItem);

                        if(cItem.tubi == 0)
                        {
                            // Enum.Parse is case-sensitive and throws ArgumentException when
                            // quality names no cardquality member; a parsed member outside the
                            // four cases below leaves the frame sprite unchanged.
                            switch((cardquality) System.Enum.Parse(typeof(cardquality), cItem.quality))
                            {
                                case cardquality.common:
                                    MarcoCard[i].sprite = commonQualitySprite;
                                    break;
                                case cardquality.rare:
                                    MarcoCard[i].sprite = rareQualitySprite;
                                    break;
                                case cardquality.epic:
                                    MarcoCard[i].sprite = epicQualitySprite;
                                    break;
                                case cardquality.legendary:
                                    MarcoCard[i].sprite = legendaryQualitySprite;
                                    break;
                            }
                        }
                        else
                            MarcoCard[i].sprite = tubiQualitySprite;
                    }
                    else
                    {
                        Debug.LogError("Deck con más de 8 cartas!!!");
                    }

                }
        }
    }

    public void DeleteFriend()
    {

        // Asks for confirmation first. Only an accepting answer sends the DeleteFriend request,
        // and the buttons are swapped right after sending, without waiting for the reply.
        GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_friends_delete_title"), LocaleManager.getLiteral("_ui_friends_delete"),
        LocaleManager.getLiteral("_ui_message_delete"), true, (bool ok) =>
        {
            if (ok)
            {
                ServerFriends server = new ServerFriends();
                server.acc = (int)TubiEnums.ServerRequests.Friends;
                server.user_id = userid;
                server.operation = "DeleteFriend";
                ServerController._instance.SendMessage(server, ManageFriendResponse);
                delete_friend.gameObject.SetActive(false);
                add_friend.gameObject.SetActive(true);   
            }
        });
    }
    
    public void AddFriend()
    {
        
        
            // Sends a SearchFriend request for the stored userid, carrying the subject and message
            // as locale keys rather than translated text; the add button is hidden without waiting
            // for the reply.
            ServerFriends server = new ServerFriends();
            server.acc = (int)TubiEnums.ServerRequests.Friends;
            server.user_id = userid;
            server.operation = "SearchFriend";
            server.add_friend_subject = "_ui_friends_message_subject";
            server.add_friend_message = "_ui_friends_message_text";
            ServerController._instance.SendMessage(server, ManageFriendResponse);
        
        add_friend.gameObject.SetActive(false);
    }

    /// <summary>
    /// Callback shared by add and delete: it logs the reply and ignores the code flag. Its only
    /// follow-up is refreshing the friends list on the extended profile screen, and only when that
    /// screen is open and has a UIUserProfile.
    /// </summary>
    public void ManageFriendResponse(string response, bool code)
    {
        
        
        Debug.Log(response);
        
        if (GM.Get().IsScreenOpen(GUIType.USERPROFILEEXTENDED))
        {

            UIUserProfile profile = GM.Get().GetGUI(TubiEnums.GUIType.USERPROFILEEXTENDED).screen.GetComponent<UIUserProfile>();
            if (profile != null)
            {
                profile.Friends.GetComponent<UIFriends>().UpdateList();
                
            }

        }
    }

    public override void CloseScreen()
    {
        base.CloseScreen();
    }
    #endregion UIMethods
}
