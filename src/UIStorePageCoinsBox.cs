/*
 * Store tile for a coin pack, with two purchase paths. Init shows the quantity and a price. For
 * keys containing "hard" the price is the store's localized price; for other keys it is the pack's
 * hard-coin price. ShowPopupAlert opens the soft-coin alert and broadcasts the item.
 * OnButtonHardPressed buys a consumable through Purchaser, pulls the platform receipt out of the
 * product, and sends it to the server. ProcessPurchaseHard then applies the returned currencies,
 * confirms the pending purchase and reports it to Tracker. The product and receipt data are kept
 * in fields so they outlive the purchase callback and reach the response handler.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using BestHTTP.JSON;

public class UIStorePageCoinsBox : MonoBehaviour
{

    public int id;
    [SerializeField]
    TextMeshProUGUI quantityText;
    [SerializeField]
    TextMeshProUGUI priceText;
    
    [Space(10)]
    [SerializeField]
    Image itemImage;

    /// <summary>
    /// Set by Init; every later method reads its key or analytics id.
    /// </summary>
    public DB.Cinappstore_items inappstore_item;


    //datos de la compra google play
    private UnityEngine.Purchasing.Product purchasedProduct;

    /// <summary>
    /// Static, so these fields are shared by all tiles and hold the receipt of the most recent
    /// purchase for the tracking call.
    /// </summary>
    private static string purchasedata_save;
    private static string signature_save;

    public void Init(DB.Cinappstore_items item)
    {
        if (item != null)
        {
            inappstore_item = item;
            quantityText.text = LocaleManager.formatNumber(item.quantity.ToString());
            // These packs are bought with real money, so their price text comes from Purchaser
            // instead of the pack's hmoney.
            if (item.key.Contains("hard"))// Los precios van directos a GooglePlay
            {
                priceText.text = Purchaser.instance.GetLocalizedPriceProductByKey(item.key);
            }
            else
            {// items soft
                priceText.text = LocaleManager.formatNumber(item.hmoney.ToString());
            }
        }
        else
        {
            Debug.LogWarning("Item iap NULL!");
        }
    }

    /// <summary>
    /// Unlike the chest tile, this opens without a tutorial check.
    /// </summary>
    public void ShowPopupAlert(){

        GM.Get().ShowGUI (TubiEnums.GUIType.IAPSSTOREALERTSOFT);
        GameMode_EventManager.TriggerEvent(new IAPItemEvent( inappstore_item ));

    }



    public void OnButtonHardPressed()
    {
        // Hemos de tener precargados en el Purchaser los productos que necesitamos
        
     // CONSUMBLES
     Purchaser.instance.BuyConsumableHardPack(this.inappstore_item.key, (purcahsed_ok, product) =>
        {
            
            if (purcahsed_ok)
            {
                 purchasedProduct = product;
                OnScreenLog.Add(String.Format("Callback: '{0}' '{1}' purchased", this.inappstore_item.key, purchasedProduct.transactionID));
                Debug.Log(String.Format("Callback: '{0}' '{1}' purchased", this.inappstore_item.key, purchasedProduct.transactionID));


                // The Unity IAP receipt is a JSON object whose Payload field holds the platform
                // receipt. Without a Payload the method returns and no server request is made.
                Dictionary<string, object> dict = Json.Decode(purchasedProduct.receipt) as Dictionary<string, object>;
                
                object outValue;

                // Get 'Payload' out of the query response
                if (!dict.TryGetValue("Payload", out outValue) || outValue == null)
                {
                    Debug.Log("No 'Payload' key found in response: " + purchasedProduct.receipt);
                    return;
                }

                Debug.Log("payload " + outValue.ToString());

                // On Android, Payload is itself a JSON string carrying the purchase "json" and its
                // "signature".
                Dictionary<string, object> dict_payload = Json.Decode(outValue.ToString()) as Dictionary<string, object>;


                ServerBuyItem newItem = new ServerBuyItem();
                newItem.acc = 12;
                // The request names no item or amount; what was bought travels only in the receipt
                // fields set below.
                newItem.itemid = -1;
                newItem.amount = 0;
                newItem.money = 0;
                newItem.character_id = DB.DAO.characters.currentChar.id;
                newItem.type = TubiEnums.Itemtype.HARD; 

                //Atributos específicos de InAppPurchase
                newItem.platform = "GOOGLE_PLAY";

                if (Application.platform == RuntimePlatform.Android) {
                    //En Android
                    var valor_json = dict_payload["json"];
                    // A null value leaves the matching request field unset.
                    if(valor_json!=null){
                        OnScreenLog.Add("purchasedata "  + valor_json.ToString());
                        newItem.purchasedata = valor_json.ToString();
                    }
                    
                    var valor_signature = dict_payload["signature"];
                    if(valor_signature!=null){
                        OnScreenLog.Add("signature "  + valor_signature.ToString());

                        newItem.signature = valor_signature.ToString();
                    }
                    
                    // Kept so ProcessPurchaseHard can pass them to the tracking call.
                    purchasedata_save = newItem.purchasedata;
                    signature_save =  newItem.signature;
                } 
                else if (Application.platform == RuntimePlatform.IPhonePlayer){
                    // En IOS
                    newItem.purchasedata = outValue.ToString();

                    purchasedata_save = newItem.purchasedata;

                }                         
 
                GameMode_Base.Get().ActionManager.SendToServer(newItem, ProcessPurchaseHard);
            }
            else
            {
                 OnScreenLog.Add(String.Format("Callback: '{0}' purchase failed", this.inappstore_item.key));
                Debug.Log(String.Format("Callback: '{0}' purchase failed", this.inappstore_item.key));
               

            }
        });
        

    }




    // resultado de comprar productos HARD COINS
    public void ProcessPurchaseHard(string response, bool ok)
    {
        Debug.Log("Respuesta del server - response: " + response + " ok: " + ok);

        if (ok && response != null)
        {
            HardPurchaseResponse serverResponse = ServerController.Decode<HardPurchaseResponse>(response);

            // Zero is the success code here.
            if (serverResponse.code == 0)
            {
                // recuperar de inappstore_items el itemIdAnalytics con el productId

                string itemIdAnalytics = "unknownHardItem";
                // Only the first product id is used for the analytics lookup; an empty id leaves
                // the label as "unknownHardItem".
                if(serverResponse.productId[0] !=string.Empty){
                    DB.Cinappstore_items cInApp = null;
                    cInApp = DB.DAO.inappstore_items.getByid_google_play(serverResponse.productId[0]);
                    itemIdAnalytics = cInApp.itemIdAnalytics;
                }

                // Applies both returned balances as a purchase, tagged with the analytics id.
                DB.DAO.accounts.updateCurrency(serverResponse.hmoney, serverResponse.money, TubiEnums.CurrencyItemType.purchase, itemIdAnalytics);
                
                if( serverResponse.productId[0] !=string.Empty)
                {
                    // The whole productId array is confirmed, and only when the first id is
                    // non-empty.
                    Purchaser.instance.ConfirmPendingPurchase(serverResponse.productId);

                    // The price is sent in hundredths. For example, a localizedPrice of 1.99
                    // becomes 199.
                    Tracker.trackBusinessGooglePlay(purchasedProduct.metadata.isoCurrencyCode, (int)(purchasedProduct.metadata.localizedPrice * (decimal)100), "hardCoinPack", this.inappstore_item.itemIdAnalytics, "shop", purchasedata_save, signature_save);
                }
            }
            else
            {
                // These two codes are only logged, as in the soft-coin dialog.
                if (serverResponse.code == 516 || serverResponse.code == 517)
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
           // Shown when the call failed or returned null; no currency or purchase state changes.
           GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
           Debug.Log("No hay sesion, servidor no Disponible.");
        }
    }


}
