/*
 * Shows the detail view of one inbox notification for a UIUserProfileInbox parent. Fill sets the
 * icon, title, sender, body and the age in whole days, then rewires both buttons by notification
 * type. News and private messages offer delete or close, gifts offer claim with delete hidden, and
 * friend requests offer accept or decline. Each action calls back into the parent inbox and then
 * closes this screen. Description links open externally only when their id starts with "http".
 */
using System;
using Shared;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class UIMessageInside : UIScreenBase

{

    public TextMeshProUGUI title;
    public TextMeshProUGUI sendBy;
    public TextMeshProUGUI date;
    public TextMeshProUGUI message;
    public Button deleteButton;
    public Button successButton;
    public TextMeshProUGUI deleteButtonText;
    public TextMeshProUGUI successButtonText;
    public Image messageIcon;
    /// <summary>
    /// Assigned at the end of Fill; the button actions read it only when pressed, after Fill has
    /// returned.
    /// </summary>
    private UIUserProfileInbox parent;

    public override void FillData()
    {

    }

    public override void ShowData()
    {

    }

    public void Fill(NotificationGetResponse.notification notification, UIUserProfileInbox _parent, Sprite icon)
    {
        messageIcon.sprite = icon;
        title.text = notification.title;
        // A sender of -1 marks a system message, which shows a fixed name instead of a nickname.
        if (notification.sender == -1)
        {
            sendBy.text = LocaleManager.getLiteral("_ui_message_sendby") + " " + "TubiAdmin";
        }
        else
        {
            sendBy.text = LocaleManager.getLiteral("_ui_message_sendby") + " " + notification.sendernickname;
        }
        message.text = notification.message;
        DateTime sentDate;
        // The date must match "yyyy-MM-dd HH:mm:ss" exactly. The age is truncated to whole days,
        // so a message 2.7 days old shows 2, and an unparseable date shows "?".
        if (DateTime.TryParseExact(notification.date, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.AdjustToUniversal, out sentDate))
        {
            date.text = ((int)(DateTime.UtcNow - sentDate).TotalDays).ToString() + " " + LocaleManager.getLiteral("_ui_message_day");
        }
        else
        {
            date.text = "?";
        }

        // Shown again on every Fill, because the gift case hides it.
        deleteButton.gameObject.SetActive(true);
        switch (notification.type)
        {
            case TubiEnums.Notificationtype.system_news:
                deleteButton.onClick.RemoveAllListeners();
                deleteButton.onClick.AddListener(() =>
                {
                    delete();
                });
                successButton.onClick.RemoveAllListeners();
                successButton.onClick.AddListener(() =>
                {
                    CloseScreen();
                });
                successButtonText.text = LocaleManager.getLiteral("_ui_accept");
                deleteButtonText.text = LocaleManager.getLiteral("_ui_message_delete");
                break;
            case TubiEnums.Notificationtype.gift:
                deleteButton.onClick.RemoveAllListeners();
                // Gifts hide the delete button; it is shown again before the switch for later
                // messages in the same view.
                deleteButton.gameObject.SetActive(false);
                successButton.onClick.RemoveAllListeners();
                successButton.onClick.AddListener(() =>
                {
                    Claim();
                });
                successButtonText.text = LocaleManager.getLiteral("_ui_message_pick");
                deleteButtonText.text = LocaleManager.getLiteral("_ui_reject");
                break;
            case TubiEnums.Notificationtype.private_message:
                if (deleteButton.gameObject)
                {
                    deleteButton.onClick.RemoveAllListeners();
                    deleteButton.onClick.AddListener(() =>
                    {
                        delete();
                    });
                    deleteButtonText.text = LocaleManager.getLiteral("_ui_message_delete");
                }
                if (successButton.gameObject)
                {
                    successButton.onClick.RemoveAllListeners();
                    successButton.onClick.AddListener(() =>
                    {
                        CloseScreen();
                    });
                    successButtonText.text = LocaleManager.getLiteral("_ui_accept");
                }
                break;
            case TubiEnums.Notificationtype.friends:
                deleteButton.onClick.RemoveAllListeners();
                deleteButton.onClick.AddListener(() =>
                {
                    // The notification's data_reference is captured and passed on as the sender's
                    // user id.
                    declineFriend(notification.data_reference);
                });
                successButton.onClick.RemoveAllListeners();
                successButton.onClick.AddListener(() =>
                {
                    acceptFriend(notification.data_reference);
                });
                successButtonText.text = LocaleManager.getLiteral("_ui_accept");
                deleteButtonText.text = LocaleManager.getLiteral("_ui_reject");
                break;

        }
        parent = _parent;
    }

    void Claim()
    {
        parent.ClaimMessage();
        CloseScreen();
    }

    void acceptFriend(string sender_userid)
    {
        
        // The same parent method takes 1 to accept and 0 to decline; DeleteAutomatically then
        // removes the notification from the inbox.
        parent.AcceptFriendRequest(1,sender_userid);
        parent.DeleteAutomatically();
        CloseScreen();
    }

    void declineFriend(string sender_userid)
    {
        parent.AcceptFriendRequest(0,sender_userid);
        parent.DeleteAutomatically();
        CloseScreen();
    }

    void delete()
    {
        parent.DeleteMessage();
        CloseScreen();
    }

    /// <summary>
    /// Handles link clicks. Every id is logged, but only ids starting with "http" are opened with
    /// Application.OpenURL.
    /// </summary>
    public void OnDescriptionLinkSelection(string linkID, string linkText, int linkIndex)
    {
        Debug.Log("clicked link = " + linkID);
        if (linkID.StartsWith("http"))
        {
            Application.OpenURL(linkID);
        }
    }

}
