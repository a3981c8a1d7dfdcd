/*
 * Shows one material requirement for unlocking an inventory slot and lets the player meet it. Init
 * reads the inventory_upgrade row for the slot and shows the entry hidden, as done, with a use
 * button when stock covers the need, or with a buy button priced in hard currency. Using consumes
 * stock locally and then on the server. Buying asks for confirmation and sends a hard-currency
 * request whose reply ProcessBuyItem handles. Both paths mark the material done in the row and
 * call openslot, which adds a new slot once the row is complete.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIInventoryUnlockItem : MonoBehaviour
{
    [Header("Unlock Item Info")]
    [SerializeField]
    private TextMeshProUGUI countText;
    [SerializeField]
    private TextMeshProUGUI priceText;
    [Space(10)]
    [SerializeField]
    private Image itemImage;
    [SerializeField]
    private Image filledImage;
    [Space(10)]
    [SerializeField]
    private Button buyButton;
    [SerializeField]
    private Button useButton;
    [Space(10)]
    [SerializeField]
    private Image countBackgroundImage;

    public UIInventoryUnlockItem()
    {

    }

    /// <summary>
    /// Shows one material of the inventory_upgrade row whose id is slot; material 1, 2 or 3 picks
    /// the mat1, mat2 or mat3 fields, and any other number leaves id, quantity and done at zero so
    /// the entry hides itself.
    /// </summary>
    public void Init(int slot, int material)
    {
        //cargamos el upgrade segun el indice del mismo que estamos viendo
        DB.Cinventory_upgrade ug;

        int itemid=0;
        int amount = 0;
        int matdone = 0;

        //button listeners
        buyButton.onClick.RemoveAllListeners();
        useButton.onClick.RemoveAllListeners();

        // Re-enables the entry, since an earlier Init may have hidden it for a zero quantity.
        gameObject.SetActive(true);
        itemImage.gameObject.SetActive(true);

        ug = DB.DAO.inventory_upgrade.getByid(slot);

        if (material == 1)
        {
            itemid = ug.mat1;
            matdone = ug.mat1done;
            amount = ug.mat1qu;
        }

        if (material == 2)
        {
            itemid = ug.mat2;
            matdone =  ug.mat2done;
            amount =  ug.mat2qu;
        }

        if (material == 3)
        {
            itemid = ug.mat3;
            matdone =  ug.mat3done;
            amount = ug.mat3qu;
        }

        countBackgroundImage.gameObject.SetActive(true);

        //Cargamos la imagen a partir del Id del material
        itemImage.sprite = GameMode_Base.Get().DataManager.inventory.getSprite(itemid, TubiEnums.Itemtype.MATERIAL);

        // Four outcomes: zero quantity hides the entry, a done material shows the filled mark,
        // enough stock offers the use button, and too little stock offers the buy button.
        if(matdone == 0)
        {
            if (amount == 0)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                //si no es un 0 comprobamos si tenemos disponibilidad para consumir en la reserva
                int total = GameMode_Base.Get().DataManager.inventory.TotalStock(itemid, TubiEnums.Itemtype.MATERIAL);
                // Example: needing 5 with 7 in stock shows the use button; with 3 in stock it
                // shows the buy button instead.
                if (total >= amount)
                {
                    Debug.Log("Tengo suficientes items en la reserva");
                    //tenemos suficiente, habilitamos el boton para consumir
                    buyButton.enabled = true;
                    buyButton.interactable = true;
                    filledImage.gameObject.SetActive(false);
                    buyButton.gameObject.SetActive(false);
                    useButton.gameObject.SetActive(true);
                    useButton.onClick.AddListener(() =>
                    {
                        OnClickMaterial(slot, true, material, amount, itemid);
                    });

                }
                else
                {
                    //Si no tenemos lo mostramos en rojo
                    DB.Cmaterial_items mi = DB.DAO.material_items.getByid(itemid);
                    int price = DB.DAO.material_items.getHardPriceByQuality(mi);

                    buyButton.interactable = true;

                    filledImage.gameObject.SetActive(false);
                    useButton.gameObject.SetActive(false);
                    buyButton.gameObject.SetActive(true);
                    // Cost is the per-unit hard price for the material's quality times the
                    // quantity, e.g. 5 at 20 each gives 100.
                    priceText.text = (amount * price).ToString();
                    // GM.TextColor is given the player's hard balance and this cost to set the
                    // price text colour.
                    GM.TextColor(DB.DAO.accounts.userAccount.hmoney,amount*price,priceText,TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);
                    buyButton.onClick.AddListener(() => {
                        // The buy path passes the total hard-currency cost as amount, so
                        // OnClickMaterial reads amount as a count when consuming and as a price
                        // when buying.
                        OnClickMaterial(slot, false, material,price*amount, itemid);
                    });

                    countBackgroundImage.gameObject.SetActive(true);
                }

                // Both stock branches end with stock over requirement, e.g. 3 / 5.
                countText.text = total.ToString() + " / " + amount.ToString();
            }
        }
        else
        {
            if (amount == 0)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                //esta acabado, ponemos un Complete
                countText.text = string.Empty;
                filledImage.gameObject.SetActive(true);

                buyButton.interactable = false;
                buyButton.gameObject.SetActive(false);
                useButton.gameObject.SetActive(false);

                countBackgroundImage.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handles both buttons of an entry: consume spends materials the player holds, otherwise
    /// amount is a hard-currency cost sent to the server after confirmation. Both paths can
    /// complete the upgrade row and open a new slot.
    /// </summary>
    public void OnClickMaterial(int slot, bool consume, int material, int amount, int itemid)
    {

        //buscamos el upgrade por id (indice = slot)
        DB.Cinventory_upgrade ug;
        // The upgrade row is read again here; marking a material done changes this row, which
        // openslot then checks.
        ug = DB.DAO.inventory_upgrade.getByid(slot);

        if (consume)
        { 

        // Local stock is reduced first; only on success is the material marked done, the entry
        // switched to its filled look, the consumption sent to the server and the inventory counts
        // refreshed.
        if (GameMode_Base.Get().DataManager.inventory.ConsumeItem(itemid, TubiEnums.Itemtype.MATERIAL, amount))
        {
                    SoundManager.playSound("Spend_Material", 0f);

                    switch (material)
                    {
                        case 1:
                            ug.mat1done = 1;
                            break;
                        case 2:
                            ug.mat2done = 1;
                            break;
                        case 3:
                            ug.mat3done = 1;
                            break;
                    }


                    //botones
                    buyButton.interactable = false;
                    buyButton.gameObject.SetActive(false);
                    useButton.gameObject.SetActive(false);
                    filledImage.gameObject.SetActive(true);

                    countBackgroundImage.gameObject.SetActive(false);
                    countText.text = string.Empty;


                    //AQUI SALVAMOS EL CONSUPTION
                    GameMode_Base.Get().DataManager.inventory.ConsumeItemInServer(TubiEnums.Itemtype.MATERIAL, itemid, amount);

                    UIInventory inventoryui = (UIInventory)GM.Get().GetGUI(TubiEnums.GUIType.INVENTORY).screen;

                    //actualizamos los contadores
                    inventoryui.RefreshInventory();

                }
        else
        {
            Debug.Log("No hemos podido consumir los items");
        }

            //miramos si este slot esta desbloqueado
            openslot(ug);

        }
        else
        {
            //Solo podemos llegar sin consumir si queremos comprarlo

            GM.Get().ShowPurchaseHardAlert(LocaleManager.getLiteral("_ui_alert_spend_unlock_inventory_slot", "money", LocaleManager.getLiteral("_hard_coins")), amount, (bool ok) =>
            {
                if (ok)
                {
                    // The balance is checked again when the player confirms, before any request is
                    // sent.
                    if (DB.DAO.accounts.userAccount.hmoney >= amount)
                    {

                        //llamamos al server para comprar
                        ServerChangeHard t = new ServerChangeHard();
                        t.acc = (int)TubiEnums.ServerRequests.HardCurrency;
                        // The change is negative because it spends currency; Ceil leaves an
                        // integer amount unchanged, e.g. 100 gives -100.
                        t.amount = -(int)Mathf.Ceil(amount);
                        t.character_id = DB.DAO.characters.currentChar.id;
                        t.desc = "Comprando Item para ampliar el inventario o Design";
                        // Slot and material go to the server; ProcessBuyItem reads index and
                        // material back from the reply to mark the right row.
                        t.index = slot;
                        t.material = material;
                        GameMode_Base.Get().ActionManager.SendToServer(t, ProcessBuyItem);

                    }
                    else
                    {
                        Debug.Log("No hay pasta suficiente.");
                        // Without enough hard currency the player is sent to the in-app store, or
                        // the store is refreshed if the player is already in the store state.
                        if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                        {
                            GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
                        }
                        else
                        {
                            GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
                        }
                    }
                }
            });
        }
    }

    /// <summary>
    /// Handles the server reply to a hard-currency purchase. A failed call or null response only
    /// shows an error alert; an Ok code marks the material done, applies the balances from the
    /// reply and checks whether the slot opens.
    /// </summary>
    private void ProcessBuyItem(string response, bool ok)
    {
        if (ok && response != null)
        {
            ChangeHardResponse r = ServerController.Decode<ChangeHardResponse>(response);

            if (r.code == (int)TubiEnums.ServerExitCode.Ok)
            {

                DB.Cinventory_upgrade inventoryupgrade;
                // Row and material come from the reply, not from this entry's fields.
                inventoryupgrade = DB.DAO.inventory_upgrade.getByid(r.index);

                 

                switch (r.material)
                {
                    case 1:
                        Debug.Log("ponemos el 1 a 1");
                        inventoryupgrade.mat1done=1;
                        break;
                    case 2:
                        Debug.Log("ponemos el 2 a 1");
                        inventoryupgrade.mat2done = 1;
                        break;
                    case 3:
                        Debug.Log("ponemos el 3 a 1");
                        inventoryupgrade.mat3done = 1;
                        break;
                }



                //botones
                buyButton.interactable = false;
                buyButton.gameObject.SetActive(false);
                useButton.gameObject.SetActive(false);
                filledImage.gameObject.SetActive(true);

                countBackgroundImage.gameObject.SetActive(false);
                countText.text = string.Empty;

                // Local balances are replaced by those the server returned after the charge.
                DB.DAO.accounts.updateCurrency(r.hmoney, r.money, TubiEnums.CurrencyItemType.inventory, "inventorySlot");

                openslot(inventoryupgrade);
            }
            else
            {


                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_unable_to_comply"), LocaleManager.getLiteral("_ui_accept"), false, null);



                // On a not-enough-currency code the local balances are resynced with the server's
                // values; other codes are logged with the full response.
                if(r.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || r.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
                {
                    Debug.Log("actualizamos soft y hard");
                    DB.DAO.accounts.updateCurrency(r.hmoney, r.money, TubiEnums.CurrencyItemType.syncAccount, "inventoryError_"+r.code);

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


            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_unable_to_comply"), LocaleManager.getLiteral("_ui_accept"), false, null);
        }

    }

    /// <summary>
    /// Opens the new slot once every material is either done or needs a quantity of zero: mat1done
    /// 1, mat2qu 0 and mat3done 1 opens it, while mat3done 0 with mat3qu 2 does not. Opening adds
    /// the slot to the inventory data, hides the upgrade view, shows the free slot and forces a
    /// cloud save.
    /// </summary>
    private void openslot(DB.Cinventory_upgrade inventoryupgrade)
    {

        Debug.Log("mat1:" + inventoryupgrade.mat1done + " mat2:" + inventoryupgrade.mat2done + " mat3:" + inventoryupgrade.mat3done + "");

        if ((inventoryupgrade.mat1done == 1 || inventoryupgrade.mat1qu == 0) &&
            (inventoryupgrade.mat2done == 1 || inventoryupgrade.mat2qu == 0) &&
            (inventoryupgrade.mat3done == 1 || inventoryupgrade.mat3qu == 0))
        {

            //se acabo de rellenar por tanto desbloqueamos el slot

            //traceamos un nuevo item (NEW slot) en la caja de inventario.
            
            GameMode_Base.Get().DataManager.inventory.AddNewSlot();

            UIInventory inventoryui = (UIInventory)GM.Get().GetGUI(TubiEnums.GUIType.INVENTORY).screen;
            inventoryui.SetActiveUpgrade(false);
            inventoryui.newFreeSlot();

            //desde aqui salvamos por si acaso
            GameMode_DataManager.forceCloudSave();
        }

    }




}
