/*
 * Friend duel popup with four panels: RecibirDuel, EnviarDuel, a cancelled-duel message and a busy
 * message. init stores the friend and shows the panel for the popup type, wiring its buttons.
 * showPopUp and hidePopUp drive that panel's Animator, and hidePopUp also schedules disabling the
 * whole GUI two seconds later. Accept and cancel both hide the popup and send a DuelFriend request
 * for the stored friend id, and accept also starts the battle.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIAlertDuelFriends : UIScreenBase
{
    [Header("Alert Recibir Duel")]
    [SerializeField] private Transform RecibirDuel;
    [Space(10)]
    [SerializeField] private TextMeshProUGUI FriendName;
    [SerializeField] private Button acceptRecibirButton;
    [SerializeField] private Button cancelRecibirButton;


    [Space(10)]
    [Header("Alert EnviarDuel")]
    [SerializeField] private Transform EnviarDuel;

    
    [Space(10)]
    [SerializeField] private Button cancelEnviarButton;
    [Space(10)]
    [Header("Alert MessageDuel")]
    [SerializeField] private Transform MessageDuel;
    [SerializeField] private Transform MessageDuelbusy;

    /// <summary>
    /// Popup type from the last init. The accept and cancel handlers hide the panel for this type.
    /// </summary>
    private TubiEnums.DuelPopup type;
    /// <summary>
    /// Friend id sent to the server and passed to the battle setup.
    /// </summary>
    private string friend_id;

    private string nick;

    public override void FillData()
    {
        
    }

    public override void ShowData()
    {
       
    }

    /// <summary>
    /// Must run before the buttons are used, because the handlers read the type, friend_id and nick
    /// set here.
    /// </summary>
    public void init(TubiEnums.DuelPopup _type, string name, string _friend_id)
    {
        type = _type;
        friend_id = _friend_id;
        nick = name;
        FriendName.text = name;

        switch (type)
        {
            case TubiEnums.DuelPopup.Retando:
                RecibirDuel.gameObject.SetActive(false);
                EnviarDuel.gameObject.SetActive(true);
                MessageDuel.gameObject.SetActive(false);
                MessageDuelbusy.gameObject.SetActive(false);
                // Clearing listeners before adding them stops handlers piling up when the popup is
                // reused. The EnviarDuel panel gets only a cancel handler.
                cancelEnviarButton.onClick.RemoveAllListeners();
                cancelEnviarButton.onClick.AddListener(delegate { OnbuttonCancel(); });
                break;
            case TubiEnums.DuelPopup.Retado:
                // The RecibirDuel panel gets both accept and cancel wired.
                RecibirDuel.gameObject.SetActive(true);
                EnviarDuel.gameObject.SetActive(false);
                MessageDuel.gameObject.SetActive(false);
                MessageDuelbusy.gameObject.SetActive(false);
                acceptRecibirButton.onClick.RemoveAllListeners();
                cancelRecibirButton.onClick.RemoveAllListeners();
                acceptRecibirButton.onClick.AddListener(delegate { OnButtonAccept(); });
                cancelRecibirButton.onClick.AddListener(delegate { OnbuttonCancel(); });
                break;
            // The two message panels get no button wiring.
            case TubiEnums.DuelPopup.DueloCancelado:
                RecibirDuel.gameObject.SetActive(false);
                EnviarDuel.gameObject.SetActive(false);
                MessageDuel.gameObject.SetActive(true);
                MessageDuelbusy.gameObject.SetActive(false);
                break;
            case TubiEnums.DuelPopup.Ocupado:
                RecibirDuel.gameObject.SetActive(false);
                EnviarDuel.gameObject.SetActive(false);
                MessageDuel.gameObject.SetActive(false);
                MessageDuelbusy.gameObject.SetActive(true);
                break;
            // Any other type hides all four panels.
            default:
                RecibirDuel.gameObject.SetActive(false);
                EnviarDuel.gameObject.SetActive(false);
                MessageDuel.gameObject.SetActive(false);
                MessageDuelbusy.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The parameter hides the type field, so the animated panel need not match the one init
    /// showed.
    /// </summary>
    public void showPopUp(TubiEnums.DuelPopup type)
    {
       

        Animator PopupAnimator = null;
        switch (type)
        {
            case TubiEnums.DuelPopup.Retando:
                PopupAnimator = EnviarDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.Retado:
                PopupAnimator = RecibirDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.DueloCancelado:
                PopupAnimator = MessageDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.Ocupado:
                PopupAnimator = MessageDuelbusy.gameObject.GetComponent<Animator>();

                break;
        }
        // A type outside the four cases, or a panel without an Animator, leads to no animation.
        if (PopupAnimator != null)
        {
            PopupAnimator.SetTrigger("Show");
        }
    }

    public void hidePopUp(TubiEnums.DuelPopup type)
    {

        Debug.Log("HidePopUP");
        
        Animator PopupAnimator = null;
  
        switch (type)
        {
            case TubiEnums.DuelPopup.Retando:
                PopupAnimator = EnviarDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.Retado:
                PopupAnimator = RecibirDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.DueloCancelado:
                PopupAnimator = MessageDuel.gameObject.GetComponent<Animator>();

                break;
            case TubiEnums.DuelPopup.Ocupado:
                PopupAnimator = MessageDuelbusy.gameObject.GetComponent<Animator>();

                break;
        }
        if (PopupAnimator != null)
        {
            PopupAnimator.SetTrigger("Hide");
        }
        // Unity starts coroutines only on an active and enabled behaviour, so on a hidden popup
        // the delayed close is skipped.
        IEnumerator theCorutine = WaitAndClose(2f);
        if(isActiveAndEnabled) StartCoroutine(theCorutine);

    }

    /// <summary>
    /// Disables the ALERTDUELFRIEND GUI every waitTime seconds for as long as the coroutine keeps
    /// running.
    /// </summary>
    IEnumerator WaitAndClose(float waitTime)
    {
        while (true)
        {

            yield return new WaitForSeconds(waitTime);
            GM.Get().DisableGUI(TubiEnums.GUIType.ALERTDUELFRIEND);

        }
    }

    public void OnButtonAccept()
    {
        Debug.Log("acptamos duelo");
        // The popup starts hiding before the request goes out. The server reply goes to
        // ActionManager.VoidCallback.
        hidePopUp(type);

        ServerDuelFriends message = new ServerDuelFriends();
        message.acc = (int)TubiEnums.ServerRequests.DuelFriend;
        // The accept and cancel messages differ only in this operation value: 2 here, 1 in
        // OnbuttonCancel.
        message.operation = 2;
        message.user_id = friend_id;
        GameMode_Base.Get().ActionManager.SendToServer(message, GameMode_Base.Get().ActionManager.VoidCallback);

        // The friend is handed to UIPreDuel before onStartBattle is called with the same id and
        // nick.
        UIPreDuel.setFriend(friend_id, nick);
        GameMode_Base.Get().ActionManager.onStartBattle(friend_id,nick);
        // If a notification screen exists and is open, it is disabled as well.
        if (GM.Get().GetGUI(TubiEnums.GUIType.NOTIFICATION) != null && GM.Get().GetGUI(TubiEnums.GUIType.NOTIFICATION).screen.IsOpen())
        {
           
            GM.Get().DisableGUI(TubiEnums.GUIType.NOTIFICATION);

        }

    }

    /// <summary>
    /// Wired by init to both cancel buttons, so it handles both declining a challenge and
    /// withdrawing one.
    /// </summary>
    public void OnbuttonCancel()
    {
        Debug.Log("cancelamos duelo");
        hidePopUp(type);

        ServerDuelFriends message = new ServerDuelFriends();
        message.acc = (int)TubiEnums.ServerRequests.DuelFriend;
        message.operation = 1;
        message.user_id = friend_id;
        GameMode_Base.Get().ActionManager.SendToServer(message, GameMode_Base.Get().ActionManager.VoidCallback);

    }
}
