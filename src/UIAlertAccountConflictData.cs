/*
 * One account panel in the conflict screen. fill writes the account's nickname, last login,
 * victories and elo into its texts and keeps the account and callback. SelectAccount then reports
 * that account's id.
 */
using TMPro;
using UnityEngine;

public class UIAlertAccountConflictData : MonoBehaviour
{

    public delegate void OnAccountSelected(int id_selected);

    [SerializeField] private TextMeshProUGUI aliasText = null;

    [SerializeField] private TextMeshProUGUI lastloginText = null;
    [SerializeField] private TextMeshProUGUI victoriesText = null;
    [SerializeField] private TextMeshProUGUI eloText = null;


    ConflictingAccountsResponse.account acc_data;

    OnAccountSelected callback;

    

    public void fill(ConflictingAccountsResponse.account data, OnAccountSelected _callback)
    {
        // DateTime.Parse throws on text it can't read. A time with no zone marker is treated as
        // UTC by ToLocalTime.
        System.DateTime thisDate = System.DateTime.Parse(data.lastlogin).ToLocalTime();


        aliasText.text = LocaleManager.getLiteral("_ui_account_conflict_nickname", "alias", data.nickname);
        lastloginText.text = LocaleManager.getLiteral("_ui_account_conflict_lastlogin", "lastlogin", thisDate.ToShortDateString() + " " + thisDate.ToShortTimeString());
        victoriesText.text = LocaleManager.getLiteral("_ui_account_conflict_victories", "victories", data.num_victories.ToString());
        eloText.text = LocaleManager.formatNumber(data.elo);
        acc_data = data;

        callback= _callback;

    }

    public void SelectAccount()
    {
        // Nothing happens if fill has not supplied a callback yet.
        if (callback != null) callback(acc_data.id);
    }
}
