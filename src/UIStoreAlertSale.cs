/*
 * Shows a confirmation popup for one shop offer slot holding either a card or a material, and
 * sends its purchase to the server. The caller fills it with InitCard or InitMaterial, which store
 * the offer and a refresh callback, while PurchaseFreeOffer buys at once without filling any
 * labels. OnButtonSuccessPressed builds the request from the stored offer. ProcessPurchaseOffer
 * applies the result and reports to the callback with type 0 after a purchase and type 1 when the
 * server reports the item no longer exists.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using TMPro;

public class UIStoreAlertSale : UIScreenBase
{
    /// <summary>
    /// Called with type 0 after a successful purchase or 1 when the item no longer exists, plus the
    /// slot taken from the server response.
    /// </summary>
    public delegate void OnRefreshOffer(int type, int slot);
    
    
    //commons
    [Header("Common info")]
    public Slider quantitySlider;
    public TextMeshProUGUI quantityText;
    public TextMeshProUGUI quantitySliderText;

    public TextMeshProUGUI nameText;
    public TextMeshProUGUI qualityText;

    public TextMeshProUGUI priceText;
    public Image softImage;
    public Image hardImage;
    public Image bgImage;
    public Image filledImage;

    //card info
    [Header("Card Info")]
    public GameObject cardGo;

    public Image cardImage;
    public Image frameImage;
    public Image glowImage;
    public GameObject newItemText;

    //material info
    [Header("Material Info")]
    public GameObject materialGo;

    public Image materialImage;


    /// <summary>
    /// The offer from the last Init or PurchaseFreeOffer call; every field of the purchase request
    /// is read from it.
    /// </summary>
    private slot_offer offer;
    private OnRefreshOffer callback;

    public override void FillData()
    {

    }

    public override void ShowData()
    {
        
    }

    /// <summary>
    /// Shows the card view and hides the material view. An empty sliderString hides the progress
    /// slider and shows the new-item marker instead. The name box gets a 258 by 42.2 size at y -87.
    /// </summary>
    public void InitCard(slot_offer _offer, Sprite cardSprite, Sprite frameSprite, Sprite _bgSprite, Sprite _filledSprite, Slider slider, string sliderString, string quantityString, string priceString, Color32 qualityColor, string qualityString, string nameString, bool soft, OnRefreshOffer _callback)
    {
        cardGo.SetActive(true);
        materialGo.SetActive(false);

        offer = _offer;

        cardImage.sprite = cardSprite;
        frameImage.sprite = frameSprite;
        bgImage.sprite = _bgSprite;
        priceText.text = priceString;
        nameText.text = nameString;
        // Both Init methods share nameText and set their own size and height, so switching between
        // card and material leaves no stale layout.
        nameText.rectTransform.sizeDelta = new Vector2(258.0f, 42.2f);
        Vector3 localpos = nameText.transform.localPosition;
        localpos.y = -87.0f;
        nameText.transform.localPosition = localpos;
        filledImage.sprite = _filledSprite;
        quantityText.text = quantityString;
        qualityText.text = qualityString;
        nameText.color = qualityColor;
        qualityText.color = qualityColor;
        // Only the passed slider's min, max and value are copied; the slider object itself is not
        // kept.
        if (sliderString != string.Empty)
        {
            quantitySlider.gameObject.SetActive(true);
            newItemText.SetActive(false);
            quantitySlider.minValue = slider.minValue;
            quantitySlider.maxValue = slider.maxValue;
            quantitySlider.value = slider.value;
            quantitySliderText.text = sliderString;
        }
        else
        {
            quantitySlider.gameObject.SetActive(false);
            newItemText.SetActive(true);
        }
        

        // Exactly one currency icon is visible: soft when soft is true, hard otherwise.
        softImage.gameObject.SetActive(soft);
        hardImage.gameObject.SetActive(!soft);

        callback = _callback;
    }

    /// <summary>
    /// Shows the material view, always with the progress slider and without the new-item marker,
    /// and sets the name box to 250 by 68 at y -98.
    /// </summary>
    public void InitMaterial(slot_offer _offer, Sprite materialSprite, Sprite _bgSprite, Sprite _filledSprite, Slider slider, string sliderString, string quantityString, string priceString, Color32 qualityColor, string qualityString, string nameString, bool soft, OnRefreshOffer _callback)
    {
        cardGo.SetActive(false);
        materialGo.SetActive(true);
        newItemText.SetActive(false);
        quantitySlider.gameObject.SetActive(true);

        offer = _offer;

        materialImage.sprite = materialSprite;
        bgImage.sprite = _bgSprite;
        quantitySlider.minValue = slider.minValue;
        quantitySlider.maxValue = slider.maxValue;
        quantitySlider.value = slider.value;
        quantitySliderText.text = sliderString;
        quantityText.text = quantityString;
        priceText.text = priceString;
        nameText.text = nameString;
        qualityText.text = qualityString;
        nameText.color = qualityColor;
        qualityText.color = qualityColor;
        nameText.rectTransform.sizeDelta = new Vector2(250.0f, 68.0f);
        filledImage.sprite = _filledSprite;
        Vector3 localpos = nameText.transform.localPosition;
        localpos.y = -98.0f;
        nameText.transform.localPosition = localpos;

        softImage.gameObject.SetActive(soft);
        hardImage.gameObject.SetActive(!soft);

        callback = _callback;
    }

    /// <summary>
    /// Stores the offer and callback and sends the purchase immediately, leaving every label as it
    /// was.
    /// </summary>
    public void PurchaseFreeOffer(slot_offer _offer, OnRefreshOffer _callback)
    {
        offer = _offer;
        callback = _callback;
        OnButtonSuccessPressed();
    }

    public void OnButtonSuccessPressed()
    {
        
        // The popup closes before the request is sent. Card id, material id, amount, prices and
        // slot all come from the stored offer, and the character id comes from the current
        // character.
        CloseScreen();
        ServerBuyOffer s = new ServerBuyOffer();
        s.card_id = offer.card_id;
        s.material_id = offer.material_id;
        s.item_amount = offer.amount;
        s.hard_amount = offer.hard;
        s.soft_amount = offer.soft;
        s.character_id = DB.DAO.characters.currentChar.id;
        s.slot = offer.slot;
        s.acc = (int)TubiEnums.ServerRequests.BuyOffer;
        GameMode_Base.Get().ActionManager.SendToServer(s, ProcessPurchaseOffer);
    }

    /// <summary>
    /// A failed or empty response shows a connection alert; a decoded response is split into
    /// success, missing item, insufficient funds, and any other code.
    /// </summary>
    public void ProcessPurchaseOffer(string response, bool ok )
    {
        if (ok && response != null)
        {
            BuyOfferResponse rsp = ServerController.Decode<BuyOfferResponse>(response);
            if (rsp.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                // The offer is added locally and the caller is told the slot was bought before
                // balances are checked.
                DB.DAO.offers.AddOffer(rsp.soft_amount, rsp.hard_amount ,rsp.item_amount, rsp.material_id, rsp.card_id);
                if (callback != null)
                {
                    callback(0, rsp.slot);
                }
                // Mismatches between the local and server balances are only logged; the server
                // values replace the local ones on the next call either way.
                if(DB.DAO.accounts.userAccount.money != rsp.money)
                {
                    Debug.LogError("El soft money cliente no coincide con el server response: Cliente: " + DB.DAO.accounts.userAccount.money + " Server: " + rsp.money);
                }
                if (DB.DAO.accounts.userAccount.hmoney != rsp.hmoney)
                {
                    Debug.LogError("El hard money cliente no coincide con el server response: Cliente: " + DB.DAO.accounts.userAccount.hmoney + " Server: " + rsp.hmoney);
                }
                DB.DAO.accounts.updateCurrency(rsp.hmoney, rsp.money, TubiEnums.CurrencyItemType.syncAccount, "syncBuyOffer");
            }
            else
            {
                // A missing item reports type 1 so the caller can refresh that slot, insufficient
                // funds resyncs balances from the server, and any other code logs the raw
                // response.
                if(rsp.code == (int)TubiEnums.ServerExitCode.ItemDoesNotExists)
                {
                    if (callback != null)
                    {
                        callback(1, rsp.slot);
                    }
                }
                else if(rsp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || rsp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
                {
                    Debug.Log("Code: " + rsp.code + "actualizamos soft y hard");
                    DB.DAO.accounts.updateCurrency(rsp.hmoney, rsp.money, TubiEnums.CurrencyItemType.syncAccount, "syncBuyOffer");
                }
                else
                {
                    Debug.LogError("Error:" + response);
                }

                // Logged after every non-Ok code, including the handled ones.
                Debug.Log("Respuesta inesperada del Server");
            }
        }
        else
        {
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
            Debug.Log("No hay sesion, servidor no Disponible.");
        }
    }

}
