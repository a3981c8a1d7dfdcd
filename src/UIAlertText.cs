/*
 * General alert and text-input dialog. Show, ShowPurchase and ShowInput set the title, message and
 * button labels, and hide whichever parts are empty. Each wraps the caller's callback in
 * _callback, and the wrapper restores the labels it changed once the result is delivered; the
 * input variant also passes the field's text. OnButtonAccept and OnbuttonCancel disable both
 * buttons and call _callback. They then close the dialog through GM, as ALERTINPUT or ALERTTEXT
 * depending on isInput, or by deactivating the GameObject when hasGUIManager is false. Every press
 * resets hasGUIManager to true, so a caller that manages display itself must clear it before each
 * Show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class UIAlertText : UIScreenBase
{
    public delegate void OnButtonPressed(bool ok);
    /// <summary>
    /// Receives the accept/cancel result plus the input field's text as it is at press time.
    /// </summary>
    public delegate void OnTextEntered(bool ok, string inputresp);

    [Header("Alert Info Panel")]
    [SerializeField]
    private TextMeshProUGUI titleText;
    [SerializeField]
    private TextMeshProUGUI messageText;
    [SerializeField]
    private TextMeshProUGUI acceptButtonText;
    [SerializeField]
    private TextMeshProUGUI cancelButtonText;
    [Space(10)]
    [SerializeField]
    private Button acceptButton;
    [SerializeField]
    private Button cancelButton;
    [SerializeField]
    private Button facebookButton;
    /// <summary>
    /// When assigned, its text gates OnButtonAccept: a field holding only whitespace blocks accept.
    /// </summary>
    [SerializeField]
    private InputField input;
    /// <summary>
    /// Serialized per instance; it picks the GM screen id used to close and whether accept requires
    /// non-blank input.
    /// </summary>
    [SerializeField]
    private bool isInput = false;

    /// <summary>
    /// Set by the Show methods to a wrapper that also restores button labels, so each Show replaces
    /// both the caller's callback and the labels to restore.
    /// </summary>
    private OnButtonPressed _callback;
    /// <summary>
    /// When false, the Show methods activate the GameObject themselves and the buttons deactivate
    /// it instead of going through GM.
    /// </summary>
    public bool hasGUIManager = true;

    public override void FillData()
    {
        acceptButton.onClick.AddListener(OnButtonAccept);
        cancelButton.onClick.AddListener(OnbuttonCancel);
    }
    public override void ShowData()
    {
    }

    /// <summary>
    /// Lets a caller gate accepting, for example on input content; the next Show call makes the
    /// button interactable again.
    /// </summary>
    public void EnableAcceptButton(bool b){
        acceptButton.interactable = b;
    }

    //[b] showInput [b] for input...
    public void ShowInput(string title, string message, string acceptText, string cancelText, string defaultText, string placeHolderText, bool hasCancelButton, OnTextEntered callback)
    {
        if (!hasGUIManager)
        {
            gameObject.SetActive(true);
        }

        //Reset button interactable in case it had been previously disabled
        acceptButton.interactable = true;
        cancelButton.interactable = true;

        //Guardo el texto default
        string previousAcceptText = acceptButtonText.text;
        // Saved before any override so the wrapper can put them back; a null or empty acceptText
        // or cancelText leaves the current label in place.
        string previousCancelText = cancelButtonText.text;


        if (!String.IsNullOrEmpty(acceptText))
            this.acceptButtonText.text = acceptText;  
 
        if (!String.IsNullOrEmpty(cancelText))
            this.cancelButtonText.text = cancelText;  
        
        if (String.IsNullOrEmpty(title))
            this.titleText.gameObject.SetActive(false);
        else
        {
            this.titleText.text = title;
            this.titleText.gameObject.SetActive(true);
        }

        if (String.IsNullOrEmpty(message))
            this.messageText.gameObject.SetActive(false);
        else
        {
            this.messageText.text = message;
            this.messageText.gameObject.SetActive(true);
        }

        this.cancelButton.gameObject.SetActive(hasCancelButton);
        this.input.placeholder.GetComponent<Text>().text = placeHolderText;
        this.input.text = defaultText;

        // The wrapper reads input.text when a button is pressed, not when ShowInput runs, so edits
        // made in between are delivered.
        _callback = (bool ok) =>
        {
            if (callback != null)
                callback(ok, input.text);
            this.acceptButtonText.text = previousAcceptText;
            this.cancelButtonText.text = previousCancelText;
        };

    }

    public void Show(string title, string message, bool hasCancelButton, OnButtonPressed callback)
    {
        // Passing a null acceptText makes the overload fall back to the localized _ui_accept
        // label.
        Show(title, message, null, hasCancelButton, callback);
    }

    public void Show(string title, string message, string acceptText, bool hasCancelButton, OnButtonPressed callback)
    {
        if (!hasGUIManager)
        {
            gameObject.SetActive(true);
        }

        //Reset button interactable in case it had been previously disabled
        acceptButton.interactable = true;
        cancelButton.interactable = true;


        //Guardo el texto default
        string previousAcceptText = acceptButtonText.text;

        if (!String.IsNullOrEmpty(acceptText))
        {
            this.acceptButtonText.text = acceptText;
        }
        else
        {
            this.acceptButtonText.text = LocaleManager.getLiteral("_ui_accept");
        }

        if (String.IsNullOrEmpty(title))
            this.titleText.gameObject.SetActive(false);
        else
        {
            this.titleText.text = title;
            this.titleText.gameObject.SetActive(true);
        }

        if (String.IsNullOrEmpty(message))
            this.messageText.gameObject.SetActive(false);
        else
        {
            this.messageText.text = message;
            this.messageText.gameObject.SetActive(true);
        }

        this.cancelButton.gameObject.SetActive(hasCancelButton);

        _callback = (bool ok) =>
        {
            if (callback != null)
                callback(ok);
            this.acceptButtonText.text = previousAcceptText;
        };

    }

    public void ShowPurchase(string itemNameLiteral, float itemCost, OnButtonPressed callback)
    {
        if (!hasGUIManager)
        {
            gameObject.SetActive(true);
        }

        //Reset button interactable in case it had been previously disabled
        acceptButton.interactable = true;
        cancelButton.interactable = true;

        string title = LocaleManager.getLiteral("_ui_OnlineShop_Info");
        string message = LocaleManager.getLiteral(itemNameLiteral);
        string previousAcceptText = acceptButtonText.text;
        string previousCancelText = cancelButtonText.text;
        // The cost goes through LocaleManager.formatMoney and replaces the itemCost placeholder of
        // the _ui_OnlineShop_PayOk literal.
        acceptButtonText.text = LocaleManager.getLiteral("_ui_OnlineShop_PayOk", "itemCost", LocaleManager.formatMoney(itemCost));
        cancelButtonText.text = LocaleManager.getLiteral("_ui_OnlineShop_PayCancel");
        Show(title, message, true, (bool ok) =>
        {
            if (callback != null)
                callback(ok);
            this.acceptButtonText.text = previousAcceptText;
            this.cancelButtonText.text = previousCancelText;
        });
    }

    public void OnButtonAccept()
    {
       // The whitespace check below runs before isInput is consulted and returns before the
       // buttons are disabled, so they stay usable for another try.
       Debug.Log("accept");
        //Not allow to write spaces
        if (input != null && input.text.Trim() == string.Empty)
            return;

        //Disable button
        acceptButton.interactable = false;
        cancelButton.interactable = false;

        // Buttons were just disabled to stop a second press while closing; here isInput only
        // chooses between ALERTINPUT and ALERTTEXT.
        if (isInput)
        {
            //Check written data is correct and close
            if (input.text.Trim() != string.Empty)
            {
                if (this._callback != null)
                    this._callback(true);
                if (hasGUIManager)
                {
                    GM.Get().DisableGUI(TubiEnums.GUIType.ALERTINPUT);
                }
                else
                {
                    gameObject.SetActive(false);
                }

            }
        }
        else
        {
            //Return callback if exist
            if (this._callback != null)
                this._callback(true);

            if (hasGUIManager)
            {
                GM.Get().DisableGUI(TubiEnums.GUIType.ALERTTEXT);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        hasGUIManager = true;
    }
    public void OnbuttonCancel()
    {
        //Deshabilito los botonoes Accept / Cancel
        acceptButton.interactable = false;
        cancelButton.interactable = false;

        //Return callback if exist
        if (this._callback != null)
            this._callback(false);

        // Cancel never checks the input text; the callback gets false and the dialog closes in
        // either mode.
        if (isInput)
        {
            if (hasGUIManager)
            {
                GM.Get().DisableGUI(TubiEnums.GUIType.ALERTINPUT);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            if (hasGUIManager)
            {
                GM.Get().DisableGUI(TubiEnums.GUIType.ALERTTEXT);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        hasGUIManager = true;
    }
}
