/*
 * Confirmation dialog for buying a soft-coin pack with hard coins. While the dialog is enabled it
 * listens for IAPItemEvent, fills its texts and sprite from the selected item, and caches the
 * pack's id, quantity and hard price. On confirm it closes itself. If the local hard balance
 * covers the price, it sends a buy request to the server; otherwise it asks the store to refresh
 * onto its hard-coin in-app page. ProcessPurchaseSoft receives the server reply and writes any
 * changed soft and hard balances into the local account, raising a change event for each.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using System;

public class UIStoreAlertSoftCoin : UIScreenBase
{
    /// <summary>
    /// Pairs an item key with the sprite shown for it; entries are set in the inspector and looked
    /// up by key when an item is selected.
    /// </summary>
    [System.Serializable]
    public struct sprite_soft{
        public string key;
        public Sprite sprite;
    }

    [Header("Info")]
    [SerializeField]
    Image itemImage;
    [SerializeField]
    List<sprite_soft> list_sprites;
        
    [SerializeField]
    TextMeshProUGUI titleText;
    [SerializeField]
    TextMeshProUGUI descriptionText;

    [Header("SoftCoin")]

    [SerializeField]
    TextMeshProUGUI quantityText;
    [Header("HardCoin")]

    [SerializeField]
    TextMeshProUGUI priceText;

    /// <summary>
    /// Cached from the last IAPItemEvent and read by OnButtonSuccessPressed, so an item must have
    /// been selected before confirm is pressed.
    /// </summary>
    int id;
    int quantity;
    int hmoney;

    /// <summary>
    /// The dialog only receives IAPItemEvent while this component is enabled.
    /// </summary>
    void OnEnable()
    {
        GameMode_EventManager.AddListener<IAPItemEvent>(OnItemIAPSelected);
    }

    void OnDisable()
    {
        GameMode_EventManager.RemoveListener<IAPItemEvent>(OnItemIAPSelected);
    }


    /// <summary>
    /// Clears the cached pack to zeros; they stay zero until the next IAPItemEvent arrives.
    /// </summary>
    override public void FillData()
    {
        id = 0;
        quantity = 0 ;
        hmoney = 0 ;
    }

    //nada que cargar
    override public void ShowData(){
        
    }

    public void OnItemIAPSelected( IAPItemEvent ev){
        
        // Find on a struct list returns a default sprite_soft when no key matches, and its sprite
        // is null, so the image keeps whatever sprite it showed before.
        sprite_soft ss = list_sprites.Find((sprite_soft _ss) => _ss.key == ev.item.key );
        if(ss.sprite!=null){
            itemImage.sprite = ss.sprite;
        }
        
        
        string title = LocaleManager.getLiteral(ev.item.key);
        titleText.text = title;
        id = ev.item.id;
        quantity = ev.item.quantity;
        hmoney = ev.item.hmoney;

        // The localized title is passed as the "money" argument of the confirmation literal.
        descriptionText.text =  LocaleManager.getLiteral("_ui_inappshop_confirm","money",title);
        quantityText.text = LocaleManager.formatNumber(quantity) ;
        priceText.text = LocaleManager.formatNumber(hmoney);

        // Passes the account's current hard balance and the pack price, with priceText and a font
        // material, to GM.TextColor.
        GM.TextColor(DB.DAO.accounts.userAccount.hmoney, hmoney , priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta); 
    }

    public void OnButtonSuccessPressed(){
        // Closing first means the dialog closes on both the purchase and the refresh branch.
        this.CloseScreen();
        
        // hay suficiente HARD?
        if(DB.DAO.accounts.userAccount.hmoney  >= hmoney){
            ServerBuyItem newItem = new ServerBuyItem();
            newItem.acc = (int)TubiEnums.ServerRequests.BuyItem;
            newItem.itemid =  id;
            newItem.amount = quantity;
            // The pack is paid with hard coins only, so the soft amount is zero while amount
            // carries the soft coins bought.
            newItem.money = 0;
            newItem.hmoney = hmoney;
            newItem.character_id = DB.DAO.characters.currentChar.id;
            newItem.type = TubiEnums.Itemtype.SOFT; 

            GameMode_Base.Get().ActionManager.SendToServer(newItem, ProcessPurchaseSoft);
        }else{
            GameMode_EventManager.TriggerEvent( new RefreshStoreEvent( TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard) );
        }        
    }


    // resultado de comprar SOFT COINS con HARD COINS
    public void ProcessPurchaseSoft(string response, bool ok)
    {
        // A failed call or a null response shows the connection-error alert and touches no
        // balances.
        if (ok && response != null)
        {
            SoftPurchaseResponse serverResponse = ServerController.Decode<SoftPurchaseResponse>(response);

            if (serverResponse.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                // Each balance is applied only when it is non-negative and differs from the local
                // value, so the change event fires only on a real change. For example, a reply of
                // money 500 against a local 300 sets 500 and raises ChangeSoftValueEvent; a reply
                // of -1 is ignored.
                if (serverResponse.money >= 0 && serverResponse.money != DB.DAO.accounts.userAccount.money)
                {
                    DB.DAO.accounts.userAccount.money = serverResponse.money;
                    GameMode_EventManager.TriggerEvent(new ChangeSoftValueEvent(true));
                }

                if (serverResponse.hmoney >= 0 && serverResponse.hmoney != DB.DAO.accounts.userAccount.hmoney)
                {
                    DB.DAO.accounts.userAccount.hmoney = serverResponse.hmoney;
                    GameMode_EventManager.TriggerEvent(new ChangeHardValueEvent(true));
                }
            }
            else
            {
                // The two insufficient-funds codes are only logged; every non-Ok code also logs
                // the unexpected-reply line below.
                if (serverResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || serverResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
                {
                    Debug.Log("actualizamos soft y hard");
                }
                else
                {
                    Debug.LogError("Error:" + response);
                }
                Debug.Log("Respuesta inesperada del Server");
            }
        }
        else
        {
           GM.Get().ShowAlert( LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept") ,false ,null);
           Debug.Log("No hay sesion, servidor no Disponible.");
        }
    }

}
