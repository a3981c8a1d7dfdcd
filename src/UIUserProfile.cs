/*
 * Runs the user profile screen: an account box filled from a profile response, plus a header of
 * tabs in which only inbox and friends are clickable. FillData resets the box and wires those two
 * tab buttons. ShowData opens the inbox on first show by invoking its button. fill writes the elo,
 * nickname, ID and tier text and passes the raw notification response to the inbox panel.
 * Switching tabs hides both panels, destroys every inbox row and shows the chosen tab; currenttab
 * stops a click on the open tab from rebuilding it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using TubiEnums;

public class UIUserProfile : UIScreenBase
{
    [SerializeField]
    private GameObject AccountBox;
    [SerializeField]
    private GameObject AccountBoxContents;
    [SerializeField]
    private Image EloImage;
    [SerializeField]
    private TextMeshProUGUI TubiTagText;
    [SerializeField]
    private TextMeshProUGUI TubiIdText;
    [SerializeField]
    private TextMeshProUGUI Rankingtext;
    [SerializeField]
    private TextMeshProUGUI RankingTextLeague;
    [SerializeField]
    private Button InfoButton;
    //Header buttons
    [SerializeField]
    private GameObject Inbox;
    [SerializeField]
    private GameObject Selected;
    [SerializeField]
    private Image InboxIcon;
    [SerializeField]
    private Image InboxAlert;
    [SerializeField]
    public GameObject Friends;
    [SerializeField]
    private Button friendsButton;
    [SerializeField]
    private GameObject FriendSelected;
    [SerializeField]
    private Image FriendInboxIcon;
    [SerializeField]
    private Image FriendInboxAlert;
    [SerializeField]
    private GameObject Misions;
    [SerializeField]
    private GameObject MisionsSelected;
    [SerializeField]
    private Image MisionsInboxIcon;
    [SerializeField]
    private Image MisionsInboxAlert;
    [SerializeField]
    private GameObject Logros;
    [SerializeField]
    private GameObject LogrosSelected;
    [SerializeField]
    private Image LogrosInboxIcon;
    [SerializeField]
    private Image LogrosInboxAlert;
    //Box
    [SerializeField]
    private GameObject InBoxcontent;
    [SerializeField]
    private TextMeshProUGUI totalMessages;
    [HeaderAttribute("Message Panel")]
    public UIUserProfileInboxPanel inboxPanel;

    /// <summary>
    /// Stays None until a tab is opened, so ShowData opens the inbox only the first time.
    /// </summary>
    userProfileTab currenttab = userProfileTab.None;
    string responseNotifications;
    bool responseok;

    public override void FillData()
    {
        AccountBoxContents.SetActive(false);
        totalMessages.text = "(0)";
        Inbox.GetComponent<Button>().interactable = true;
        Inbox.GetComponent<Button>().onClick.AddListener(() => { showInbox(); }); ;
        friendsButton.GetComponent<Button>().interactable = true;
        friendsButton.GetComponent<Button>().onClick.AddListener(() => { showFriends(); }); ;
        Misions.GetComponent<Button>().interactable = false;
        Logros.GetComponent<Button>().interactable = false;
    }

    public override void ShowData()
    {
        if (currenttab == userProfileTab.None)
        {
            // Invoking the click runs the listener that FillData added, so showInbox does the
            // work.
            Inbox.GetComponent<Button>().onClick.Invoke();
        }

    }

    public void fill(UserProfileResponse response, string responseString, bool ok)
    {
        AccountBox.SetActive(true);
        EloImage.sprite = DB.DAO.accounts.getEloImage(response.elo);
        TubiTagText.text = DB.DAO.accounts.userAccount.nickname;
        if (response.userid != null)
        {
            TubiIdText.text = "ID: " + LocaleManager.separeInParts(response.userid.ToString(), 4, "-");
        }
        else
        {
            TubiIdText.text = string.Empty;
        }
        // The tier computed from elo is appended to a fixed key; for example, tier 2 reads
        // "_ui_duel_tier_name_02".
        RankingTextLeague.text = LocaleManager.getLiteral("_ui_duel_tier_name_0" + DB.DAO.accounts.getTier(response.elo));
        Rankingtext.text = response.elo.ToString();
        // Cleared before adding so repeated fills leave exactly one listener on the info button.
        InfoButton.onClick.RemoveAllListeners();
        InfoButton.onClick.AddListener(() => { DB.DAO.accounts.showprofile(DB.DAO.accounts.userAccount);; });
        InboxAlert.enabled = false;
        FriendInboxAlert.enabled = false;
        MisionsInboxAlert.enabled = false;
        LogrosInboxAlert.enabled = false;
        AccountBoxContents.SetActive(true);
        Friends.SetActive(false);

        responseNotifications = responseString;
        responseok = ok;

        inboxPanel.fillMessages(responseNotifications, responseok);
    }

    public override void CloseScreen()
    {
        base.CloseScreen();
    }

    void showFriends() 
    {
        if (currenttab != userProfileTab.Friends)
        {
            hideAll();
            // Rows under InBoxcontent are removed on every switch, whichever tab is chosen.
            clearAll();

            FriendSelected.SetActive(true);
            Friends.SetActive(true);

            Friends.GetComponent<UIFriends>().Init();
            currenttab = userProfileTab.Friends;
        }
    }

    void showInbox()
    {
        if (currenttab != userProfileTab.Inbox)
        {
            hideAll();
            clearAll();

            Selected.SetActive(true);

            // The panel receives the count label; rows later lower the total through the panel's
            // setTotalMessages.
            inboxPanel.Init(totalMessages);
            
            inboxPanel.gameObject.SetActive(true);

            currenttab = userProfileTab.Inbox;
        }

    }

    void hideAll()
    {
        Selected.SetActive(false);
        inboxPanel.gameObject.SetActive(false);

        FriendSelected.SetActive(false);
        Friends.SetActive(false);
    }

    void clearAll()
    {
        // The child count is read once. Object.Destroy takes effect only after the current frame,
        // so GetChild(i) stays valid for the whole loop. Each child must carry a
        // UIUserProfileInbox.
        for (int i = 0, tot = InBoxcontent.transform.childCount; i < tot; i++)
        {
            InBoxcontent.transform.GetChild(i).GetComponent<UIUserProfileInbox>().clear();
        }
    }
}
