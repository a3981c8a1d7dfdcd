/*
 * Lets the player choose between a local account and a server account. Both panels report the
 * choice to AccountSelected, which asks for confirmation before hiding the screen and passing the
 * chosen id to the caller's callback.
 */
using UnityEngine;

public class UIAlertAccountConflict : UIScreenBase {

    public UIAlertAccountConflictData local;
    public UIAlertAccountConflictData server;

    UIAlertAccountConflictData.OnAccountSelected callback;

    public override void FillData()
    {

    }

    public override void ShowData()
    {

    }


    public void SetData(ConflictingAccountsResponse data, UIAlertAccountConflictData.OnAccountSelected _callback)
    {
        local.fill(data.local_account, AccountSelected);
        server.fill(data.other_account, AccountSelected);

        callback = _callback;

        this.gameObject.SetActive(true);
        
        
    }


    void AccountSelected(int id_selected)

    {
        UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
        // Declining the alert leaves the screen open so the other account can still be picked.
        UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_account_clonflict_title"), LocaleManager.getLiteral("_ui_account_clonflict_alert"), true, (bool okalert) =>
        {
            Debug.Log("alert respondido " + okalert);
            if (okalert)
            {
                gameObject.SetActive(false);
                if (callback != null) callback(id_selected);
            }
        });
    }


}
