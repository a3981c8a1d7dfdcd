/*
 * Builds the grid card for a house slot that has no character. Init reads a map_list entry for the
 * slot and compares its level and price with the highest character level and the owned house
 * count, then picks one of three states: create enabled, buy offered for hard currency, or
 * neither. buySlot asks for confirmation, spends the currency locally and sends a BuyItem request.
 * processBuy then either raises tubi_house and has the parent manager rebuild the whole grid, or
 * resyncs the balances when the server reports insufficient funds.
 */
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UITubiManagerTubiBoxEmpty : MonoBehaviour
{

    [Header("Tubi Info")]
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI levelText;
    [Space(10)]
    [SerializeField]
    private Button createButton;
    [SerializeField]
    private Button BuyButton;
    [SerializeField]
    private TextMeshProUGUI createText;
    [SerializeField]
    private Image buttonImage;
    [SerializeField]
    private Image buttonBuyImage;
    [SerializeField]
    private Sprite disabled;
    [SerializeField]
    private Sprite normal, violet;
    /// <summary>
    /// parent is used to refill the grid after a purchase. num_house is the 0-based slot index, and
    /// total_house is the count of boxes placed before this one.
    /// </summary>
    private UITubiManager parent;
    private int num_house;
    private int total_house;

    public void Init(int _num_house, bool canBuy, int _total_house, UITubiManager _parent)
    {
        Debug.Log("<color=green>InitTubiBox " + _num_house + " " + canBuy + " " + total_house + "</color>");

        num_house = _num_house;
        total_house = _total_house;
        parent = _parent;

        // The entry id is the slot index offset by 8; for example, slot 2 reads entry 10.
        Cmap_list house = DAO.map_list.getByid(8 + num_house);
        int max_level = DAO.characters.getMaxCharLevel();
        int houses = DAO.accounts.userAccount.tubi_house;

        // The slot is open when the highest character level meets the house level and the house
        // has no money price. If tubi_house is below this slot index it is raised to the index;
        // with tubi_house 2 and slot 3 it becomes 3.
        if (max_level >= house.level && house.money <= 0)
        {
            Debug.Log("<color=green>max_level >= house.level</color>");
            avaibleHouse();

            Debug.Log("a ver :" + houses + " num_house:" + num_house);
            if (houses < num_house)
            {
                Debug.Log("<color=green>houses < num_house</color>");
                DAO.accounts.userAccount.tubi_house = num_house;
            }
        }
        else
        {
            Debug.Log("<color=green>max_level < house.level</color>");

            nameText.text = LocaleManager.getLiteral("_ui_house_num", "num", (num_house + 1).ToString());

            // Levels above 99 show no requirement text, and buySlot uses the same cutoff to choose
            // its alert key.
            if (house.level <= 99)
            {
                levelText.text = LocaleManager.getLiteral("_level_required", "level", house.level.ToString());
            }
            else
            {
                levelText.text = string.Empty;
            }

            Debug.Log("houses:" + houses + "total houses:" + total_house);

            // When the account already owns more houses than there are boxes before this slot, the
            // slot counts as open even though the level is not met. For example, houses 4 with
            // total_house 3 shows create.
            if (houses > total_house)
            {
                Debug.Log("<color=green>houses > total_house</color>");
                avaibleHouse();
            }
            else {
                Debug.Log("<color=green>houses <= total_house</color>");
                if (canBuy)
                {
                    Debug.Log("<color=green>canBuy</color>");
                    // This computed price is used only when the house has no fixed money price of
                    // its own.
                    int money = DAO.characters.getMoneyToLevel(max_level, house.level);

                    buttonBuyImage.sprite = violet;

                    createButton.gameObject.SetActive(false);
                    BuyButton.gameObject.SetActive(true);
                    BuyButton.interactable = true;

                    // Clearing first keeps a repeated Init from stacking purchase handlers on the
                    // button.
                    BuyButton.onClick.RemoveAllListeners();
                    if (house.money > 0)
                    {
                        BuyButton.onClick.AddListener(() => buySlot(house, house.money));
                    }
                    else
                    {
                        BuyButton.onClick.AddListener(() => buySlot(house, money));
                    }
                }
                else
                {
                    Debug.Log("<color=green>!canBuy</color>");

                    BuyButton.gameObject.SetActive(false);
                    // Neither state applies here: the buy button is hidden and the create button
                    // is left in place but cannot be pressed.
                    createButton.interactable = false;
                }
            }
        }
    }

    private void avaibleHouse()
    {
        createButton.gameObject.SetActive(true);
        createButton.interactable = true;
        createText.text = LocaleManager.getLiteral("_ui_tubimanger_createtubi");

        nameText.text = LocaleManager.getLiteral("_ui_house_num", "num", (num_house + 1).ToString());
        levelText.text = string.Empty;
        BuyButton.gameObject.SetActive(false);
    }

    public void OnClickCreate()
    {
        SoundManager.playSound("Button_Confirm");

        Debug.Log("creando tubi en casa " + (num_house + 1));
        // The event receives the 1-based house number, so slot index 0 creates in house 1.
        GameMode_Base.Get().Player.ManageEvent(new CreateTubiEvent(num_house + 1));
    }

    public void buySlot(Cmap_list house, int money)
    {
        Debug.Log("nivel de la casa:" + house.level);
        string t = string.Empty;
        if (house.level > 99)
        {
            t = "_ui_alert_spend_unlock_house";
        }
        else
        {
            t = "_ui_alert_spend_unlock_house_slot";
        }
        // The alert shows the price, and the callback acts only when the player confirms.
        GM.Get().ShowPurchaseHardAlert(LocaleManager.getLiteral(t, "money", LocaleManager.getLiteral("_hard_coins"), "level", house.level.ToString()), money, delegate (bool ok ) {
		    if (ok) {
                // The currency is spent locally first, and the server request is sent only if that
                // spend succeeds. Otherwise the store opens on the hard-currency in-app purchases.
                if (DAO.accounts.spendHardCurrency(money, TubiEnums.CurrencyItemType.tubiSlot, "TubiSlot_" + house.level )) {

                    ServerBuyItem buyRequest = new ServerBuyItem();
                    buyRequest.acc = (int)TubiEnums.ServerRequests.BuyItem;
                    buyRequest.amount = 1;
                    buyRequest.character_id = DAO.characters.currentChar.id;

                    buyRequest.hmoney = money;
                    buyRequest.itemid = house.level;
                    // The requested house is the one after the current stored count.
                    buyRequest.house = DAO.accounts.userAccount.tubi_house + 1;
                    buyRequest.type = TubiEnums.Itemtype.TUBISLOT;

                    GameMode_Base.Get().ActionManager.SendToServer(
                        buyRequest,
                        processBuy);
                }
                else {
                    Debug.Log("No hay dinero, a robar carteras!");
                    GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
            }
        });
    }

    private void processBuy(string response, bool ok)
    {
        BuyItemResponse buyResponse = ServerController.Decode<BuyItemResponse>(response);
        if (buyResponse.code == (int)TubiEnums.ServerExitCode.Ok)
        {
            // On success the count goes up by one, or is set to 1 if it is not positive. The
            // parent then rebuilds the grid, which runs Init again for every empty slot.
            if (DAO.accounts.userAccount.tubi_house > 0)
            {
                DAO.accounts.userAccount.tubi_house++;
                Debug.Log("incrementamos en 1 la casa:" + DAO.accounts.userAccount.tubi_house);
            }
            else
            {
                DAO.accounts.userAccount.tubi_house = 1;
            }
            parent.FillDataTubis();
        }
        else if (buyResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || buyResponse.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
        {
            Debug.Log("actualizamos soft y hard");
            // On either insufficient-funds code the local balances are replaced with the server's
            // values, and the grid is not rebuilt.
            DAO.accounts.updateCurrency(buyResponse.hmoney, buyResponse.money, TubiEnums.CurrencyItemType.syncAccount, "syncBuyTubiSlot"); //sync con el server para asegurarnos que tenemos el pasta suficiente
        }
        else
        {
            Debug.LogError("Error:" + response);
        }
    }
}
