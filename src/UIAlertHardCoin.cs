/*
 * Confirmation popup for spending hard currency. Show fills in the optional description and the
 * formatted cost, and stores the caller's callback. FillData wires the accept and cancel buttons.
 * A press reports true or false to that callback and then disables the CONFIRMPURCHASEHARD screen.
 * Show must therefore run before a press for the result to reach anyone.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class UIAlertHardCoin : UIScreenBase
{
    public delegate void OnButtonPressed(bool ok);

    [Header("Alert Info Panel")]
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
    /// Holds only the latest callback, so a second Show before a press replaces the first and the
    /// earlier caller is never called back.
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

    public void Show(string description, int hmoney_amount, OnButtonPressed callback)
    {
        // A null or empty description hides the text object instead of leaving a blank line.
        if (String.IsNullOrEmpty(description))
            this.descriptionText.gameObject.SetActive(false);
        else
        {
            this.descriptionText.text = description;
            this.descriptionText.gameObject.SetActive(true);
        }
        hardCoinText.text = LocaleManager.formatMoney(hmoney_amount);
        // GM.TextColor receives both the current hmoney balance and the cost along with the text
        // it styles, so the styling can depend on whether the balance covers it.
        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, hmoney_amount, hardCoinText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);
        _callback = callback;
    }

    public void OnButtonAccept()
    {
        if (this._callback != null)
            this._callback(true);
        // The screen closes even when no callback was set.
        GM.Get().DisableGUI(TubiEnums.GUIType.CONFIRMPURCHASEHARD);
    }

    public void OnbuttonCancel()
    {
        if (this._callback != null)
            this._callback(false);
        GM.Get().DisableGUI(TubiEnums.GUIType.CONFIRMPURCHASEHARD);
    }
}
