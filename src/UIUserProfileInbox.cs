/*
 * Drives one inbox row for a server notification, along with the server calls the row triggers.
 * Init binds the row to its notification and parent panel, fills the subject, sender, icon and
 * age, and greys the row if it is already read. Opening an unread row sends READ and shows the
 * notification screen. Deleting asks for confirmation, sends DELETE and removes the row from the
 * parent. Claiming sends CONSUME and applies the returned reward in the callback. The delete and
 * claim paths lower the parent's message total through setTotalMessages.
 */
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIUserProfileInbox : MonoBehaviour
{
    public Animator anim;
    public Image iconImage, mainImage;
    public Sprite readiconImage;
    public TextMeshProUGUI subjectText, sendText, timeText;
    public Button openButton, trashButton;
    TextMeshProUGUI totalMessages;

    /// <summary>
    /// The notification this row shows. OpenMessage sets its status to 1 so that reopening the row
    /// does not report it read again.
    /// </summary>
    NotificationGetResponse.notification message;

    UIUserProfileInboxPanel parent;

    [SerializeField]
    private Sprite news;
    [SerializeField]
    private Sprite gift;
    [SerializeField]
    private Sprite private_message;
    [SerializeField]
    private Sprite friends;
    [SerializeField]
    private Material greyread;
    [SerializeField]
    private Color DisableColor;

    public void Init(NotificationGetResponse.notification _message, UIUserProfileInboxPanel _parent)
    {
        parent = _parent;
        message = _message;
        // Listeners are cleared before adding so a re-initialised row runs each action once.
        openButton.onClick.RemoveAllListeners();
        openButton.onClick.AddListener(() => { OpenMessage(); });
        trashButton.onClick.RemoveAllListeners();
        trashButton.onClick.AddListener(() => { DeleteMessage(); });


        subjectText.text = LocaleManager.Truncate(message.title, 25, "...");
        // A sender id of -1 marks a system message, which is shown under a fixed name instead of a
        // nickname.
        if (message.sender == -1)
        {
            sendText.text = "TubiAdmin";
        }
        else
        { 
            sendText.text = message.sendernickname;
        }
        switch (message.type)
        {
            case TubiEnums.Notificationtype.system_news:
                iconImage.sprite = news;
                break;
            case TubiEnums.Notificationtype.gift:
                // Tier rewards show that tier's elo badge. data_reference must hold an integer, or
                // int.Parse throws and the rest of Init does not run.
                if (message.link == "tier_reward")
                {
                    iconImage.sprite = DAO.accounts.getEloImageNyTier(int.Parse(message.data_reference));
                }
                else 
                {
                    iconImage.sprite = gift;
                }
                break;
            case TubiEnums.Notificationtype.private_message:
                iconImage.sprite = private_message;
                break;
            case TubiEnums.Notificationtype.friends:
                iconImage.sprite = friends;
                break;
            default:
                break;
        }

        System.DateTime sendDate;
        // Uses an exact format, the current culture and AdjustToUniversal, so the age is measured
        // against UtcNow. A date in any other format shows "?".
        if (System.DateTime.TryParseExact(message.date, "yyyy-MM-dd HH:mm:ss",
                                                           null,
                                                           System.Globalization.DateTimeStyles.AdjustToUniversal,
                                                           out sendDate))
        {
            // The int cast truncates: a message sent 36 hours ago gives 1.5 days, shown as 1.
            timeText.text = (((int)(System.DateTime.UtcNow - sendDate).TotalDays).ToString() + " " + LocaleManager.getLiteral("_ui_message_day"));
        }
        else
        {
            timeText.text = "?";
        }
        // Status 1 means read and 0 means unread, as OpenMessage also shows.
        if (message.status == 1)
        {
            ReadMailState();
        }
    }

    void ReadMailState()
    {
        Debug.Log("disable");
        gameObject.GetComponent<Image>().material = greyread;
        iconImage.material = greyread;
        subjectText.color = DisableColor;
        sendText.color = DisableColor;
        timeText.color = DisableColor;
        mainImage.sprite = readiconImage;
    }


    void OpenMessage()
    {
        // Only unread messages send READ and lower UIHome's unread counter. Setting status to 1
        // keeps a second open from doing either again. The notification screen opens for read and
        // unread messages alike.
        if (message.status == 0)
        {
            ServerNotification mr = new ServerNotification();
            mr.acc = (int)TubiEnums.ServerRequests.Notifications;
            mr.operation = TubiEnums.NotificationOperation.READ;
            mr.notificationId = message.id;
            mr.language = LocaleManager.currentLanguage;
            GameMode_Base.Get().ActionManager.SendToServerAsync(mr);
            ReadMailState();
            message.status = 1;
            UIHome.numNewMessages--;
        }
        GM.Get().GetGUI(TubiEnums.GUIType.NOTIFICATION).screen.GetComponent<UIMessageInside>().Fill(message, this, iconImage.sprite);
        GM.Get().ShowGUI(TubiEnums.GUIType.NOTIFICATION);
    }

    public void DeleteMessage()
    {

        // Nothing is sent unless the player confirms the alert.
        GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_alert_delete_message_desc"), LocaleManager.getLiteral("_ui_message_delete"), true, (ok) =>
        {
            if (ok)
            {
                // Deleting a friend request first answers it through AcceptFriendRequest with
                // accepted set to 0.
                if (message.type == TubiEnums.Notificationtype.friends)
                {
                    AcceptFriendRequest(0, message.data_reference);
                }
                ServerNotification mr = new ServerNotification();
                mr.acc = (int)TubiEnums.ServerRequests.Notifications;
                mr.notificationId = message.id;
                mr.language = LocaleManager.currentLanguage;
                mr.operation = TubiEnums.NotificationOperation.DELETE;

                // Unity's bool check is also false for a destroyed parent. The DELETE request is
                // sent either way, after the local row is removed.
                if (parent) 
                {
                    parent.setTotalMessages(parent.totalm - 1);
                    parent.deleteMessage(message.id);
                    if (gameObject) { Destroy(gameObject); }
                }

                GameMode_Base.Get().ActionManager.SendToServerAsync(mr);
            }
        });
    }
    /// <summary>
    /// Sends the same DELETE as DeleteMessage, but without confirmation or a friend-request answer,
    /// and the request goes out before the local removal.
    /// </summary>
    public void DeleteAutomatically()
    {
        ServerNotification mr = new ServerNotification();
        mr.acc = (int)TubiEnums.ServerRequests.Notifications;
        mr.notificationId = message.id;
        mr.language = LocaleManager.currentLanguage;
        mr.operation = TubiEnums.NotificationOperation.DELETE;

        GameMode_Base.Get().ActionManager.SendToServerAsync(mr);

        if (parent)
        {
            parent.setTotalMessages(parent.totalm - 1);
            parent.deleteMessage(message.id);
            if (gameObject) { Destroy(gameObject); }
        }
    }

    public void AcceptFriendRequest(int accepted, string account_id)
    {
        ServerFriends ac = new ServerFriends();
        ac.acc = (int)TubiEnums.ServerRequests.Friends;
        ac.operation = "AcceptFriend";
        ac.user_id = account_id;
        ac.accepted = accepted;
        // FriendAccepted receives the reply. The refresh of the open extended profile's friend
        // list below does not depend on that reply.
        GameMode_Base.Get().ActionManager.SendToServer(ac, FriendAccepted);
        Debug.Log("AcceptFriend 1");
        if (GM.Get().IsScreenOpen(TubiEnums.GUIType.USERPROFILEEXTENDED))
        {
            Debug.Log("AcceptFriend 2");
         UIUserProfile UP = GM.Get().GetGUI(TubiEnums.GUIType.USERPROFILEEXTENDED).screen.GetComponent<UIUserProfile>();
            Debug.Log("AcceptFriend 3");
            if (UP != null)
            {
                Debug.Log("AcceptFriend 4");
                UP.Friends.GetComponent<UIFriends>().UpdateList();
            }
        }
    }

    public void FriendAccepted(string response, bool code) 
    {
        Debug.Log(response + " " + code);
        ServerFriendResponse searcher = ServerController.Decode<ServerFriendResponse>(response);
        if (searcher.code == (int)TubiEnums.ServerExitCode.Ok)
        {
        }
    }


    public void ClaimMessage()
    {
        ServerNotification mr = new ServerNotification();
        mr.acc = (int)TubiEnums.ServerRequests.Notifications;
        mr.notificationId = message.id;
        mr.language = LocaleManager.currentLanguage;
        mr.operation = TubiEnums.NotificationOperation.CONSUME;

        // The reward is applied only in this callback, and only when the call succeeds and the
        // decoded code is Ok.
        GameMode_Base.Get().ActionManager.SendToServer(mr, (response, ok) =>
        {
            if (ok)
            {
                ClaimTierRewardData claimData = ServerController.Decode<ClaimTierRewardData>(response);
                if (claimData.code == (int)TubiEnums.ServerExitCode.Ok)
                {
                    // Tier and level-cap rewards share one payout. Hard currency is recorded under
                    // a separate currency item type for each, and tier rewards also pass the tier
                    // number. Up to four material quantities follow.
                    if (claimData.gift_type == "tier_reward" || claimData.gift_type == "level_cap_reward")
                    {
                        if (claimData.ftr_hmoney > 0)
                        {
                            if(claimData.gift_type == "tier_reward"){
                                DAO.accounts.addHardCurrency(claimData.ftr_hmoney, TubiEnums.CurrencyItemType.tierReward,""+claimData.tier, true);
                            }else if(claimData.gift_type == "level_cap_reward"){
                                DAO.accounts.addHardCurrency(claimData.ftr_hmoney, TubiEnums.CurrencyItemType.levelCapReward, "", true);
                            }
                        }
                        if (claimData.ftr_mat_c_q > 0)
                        {
                            // The c, r, e and l quantities go to material ids 1, 3, 5 and 7. Zero
                            // or negative amounts are skipped.
                            AddMaterial(1, claimData.ftr_mat_c_q);
                        }
                        if (claimData.ftr_mat_r_q > 0)
                        {
                            AddMaterial(3, claimData.ftr_mat_r_q);
                        }
                        if (claimData.ftr_mat_e_q > 0)
                        {
                            AddMaterial(5, claimData.ftr_mat_e_q);
                        }
                        if (claimData.ftr_mat_l_q > 0)
                        {
                            AddMaterial(7, claimData.ftr_mat_l_q);
                        }
                    }
                    else if(claimData.gift_type == "friend_reward"){
                        // Friend rewards either add food to the inventory or pass the returned
                        // hmoney and money to updateCurrency, then fill the present screen. An
                        // item type outside these three shows the present screen without filling
                        // it.
                        switch (claimData.type)
                        {
                            case TubiEnums.Itemtype.FOOD:
                                GameMode_Base.Get().DataManager.inventory.addItem(claimData.itemid, TubiEnums.Itemtype.FOOD, claimData.amount);
                                GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(claimData.itemid, claimData.amount, claimData.type, "_ui_open_present_friend_title");
                                break;
                            case TubiEnums.Itemtype.HARD:
                                DAO.accounts.updateCurrency(claimData.hmoney, claimData.money, TubiEnums.CurrencyItemType.videoad, "Hard_Money VideoAdd");
                                GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(claimData.itemid, claimData.amount, claimData.type, "_ui_open_present_friend_title");
                                break;
                            case TubiEnums.Itemtype.SOFT:
                                DAO.accounts.updateCurrency(claimData.hmoney, claimData.money, TubiEnums.CurrencyItemType.videoad, "Soft_Money VideoAdd");
                                GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(claimData.itemid, claimData.amount, claimData.type, "_ui_open_present_friend_title");
                                break;
                        }
                        GM.Get().ShowGUI(TubiEnums.GUIType.PRESENT);
                        Tracker.trackEvent("friend_action", "reward", "receiveReward", 1f);
                    }
                }
            }
        });
        // Called here rather than in the callback, so the row is removed and the count lowered
        // whatever the server answers.
        DestroyThisMessage();


    }

    void AddMaterial(int matid, int amount)
    {
        // When AddMaterialOrMoney returns false, the material is sold instead; for example, price
        // 10 and amount 3 send 30 coins in a SellItem request.
        bool result = GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(matid, amount);
        if (!result)
        {
            int coinprice = GameMode_Base.Get().DataManager.inventory.getPrice(matid, TubiEnums.Itemtype.MATERIAL);
            ServerSellItem ssi = new ServerSellItem();
            ssi.acc = (int)TubiEnums.ServerRequests.SellItem;
            ssi.amount = amount;
            ssi.itemid = matid;
            ssi.money = coinprice * amount;
            ssi.type = TubiEnums.Itemtype.MATERIAL;
            GameMode_Base.Get().ActionManager.SendToServerAsync(ssi);
        }
    }

    void DestroyThisMessage() 
    {
        // parent is used without a null check, so Init must have set it before a claim.
        parent.setTotalMessages(parent.totalm - 1);
        Destroy(gameObject);
    }

    public void clear() 
    {
        // Removes only the row, with no server request and no change to the total.
        // UIUserProfile.clearAll uses it on every tab switch.
        Destroy(gameObject);
    }
}
