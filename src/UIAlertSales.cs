/*
 * Offer popup. Each time it is filled, it saves the server time as offer_popup_time. Its button
 * closes the popup and then shows the in-app Offers store.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class UIAlertSales : UIScreenBase
{
    public UIAlertSales()
        : base()
    {
    }
    public override void FillData()
    {
        long actualtime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
        DB.DAO.account_config.setConfigEntry("offer_popup_time", actualtime.ToString());
    }
    public override void ShowData()
    {
    }
    public override void CloseScreen()
    {
        GM.Get().DisableGUI(TubiEnums.GUIType.OFFERALERT);
    }

    public void OnButtonVerOfertas()
    {
        CloseScreen();
        // If the store state is already active, it is refreshed to the Offers tab by event instead
        // of being loaded again.
        if(GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
        {
            GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Offers));
        } else
        {
            GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Offers));
        }
    }
}
