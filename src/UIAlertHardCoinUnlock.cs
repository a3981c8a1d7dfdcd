/*
 * Confirmation popup for spending hard currency to unlock something, with an optional title as
 * well as a description. Show hides whichever of the title and description is null or empty,
 * writes the formatted cost and keeps the caller's callback. The buttons wired in FillData pass
 * true for accept or false for cancel to that callback. The popup then disables the
 * CONFIRMPURCHASEHARDUNLOCK screen. Without a prior Show, a press only closes the popup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class UIAlertHardCoinUnlock : UIScreenBase
{
    public delegate void OnButtonPressed(bool ok);

    [Header("Alert Info Panel")]
    [SerializeField]
    private TextMeshProUGUI titleText;
    [SerializeField]
    private TextMeshProUGUI descriptionText;
    [SerializeField]
    private TextMeshProUGUI hardCoinText;
    [SerializeField]
    private TextMeshProUGUI acceptButtonText;
    [SerializeField]
    private TextMeshProUGUI cancelButtonText;
    [Space(10)]
    [SerializeField]
    private Button acceptButton;
    [SerializeField]
    private Button cancelButton;

    /// <summary>
    /// Only one pending callback is kept; calling Show again replaces it.
    /// </summary>
    private OnButtonPressed _callback;

    public override void FillData()
    {
        acceptButton.onClick.AddListener(OnButtonAccept);
        cancelButton.onClick.AddListener(OnbuttonCancel);
    }
    public override void ShowData()
    {
    }

    public void Show(string title, string description, int hmoney_amount, OnButtonPressed callback)
    {
        
        // Title and description are toggled independently, so either can be shown alone.
        if (String.IsNullOrEmpty(title))
            this.titleText.gameObject.SetActive(false);
        else
        {
            this.titleText.text = title;
            this.titleText.gameObject.SetActive(true);
        }

        if (String.IsNullOrEmpty(description))
            this.descriptionText.gameObject.SetActive(false);
        else
        {
            this.descriptionText.text = description;
            this.descriptionText.gameObject.SetActive(true);
        }
        hardCoinText.text = LocaleManager.formatMoney(hmoney_amount);
        // The cost text is styled from the account's current hmoney together with the cost, so the
        // styling reflects the balance at the moment Show runs.
        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, hmoney_amount, hardCoinText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);
        _callback = callback;
    }

    public void OnButtonAccept()
    {
        if (this._callback != null)
            this._callback(true);
        // The callback runs first, then the screen is disabled, whether or not a callback was set.
        GM.Get().DisableGUI(TubiEnums.GUIType.CONFIRMPURCHASEHARDUNLOCK);
    }

    public void OnbuttonCancel()
    {
        if (this._callback != null)
            this._callback(false);
        GM.Get().DisableGUI(TubiEnums.GUIType.CONFIRMPURCHASEHARDUNLOCK);
    }
}
