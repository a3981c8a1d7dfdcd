/*
 * Shows one food entry in a market list, either as an unlocked panel the player can buy from or as
 * a locked panel that shows the level needed. fillItem stores the food record and a buy callback,
 * picks the panel from the active flag and the player's level, and subscribes OnBuyItem to
 * BuyEvent; OnDestroy removes that subscription. The unlocked panel shows a price in hard currency
 * when hmoney is nonzero and in soft currency otherwise, plus the stock count and three stat
 * sliders. After a purchase, OnBuyItem re-runs the price colouring and refreshes the stock count
 * when the item id matches. OnBuyButton passes the box itself to the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIMarketShopBox : MonoBehaviour
{
    /// <summary>
    /// The callback gets the whole box, so the caller can read its food field to know what to buy.
    /// </summary>
    public delegate void OnBuyButtonCallback(UIMarketShopBox item);

    [Header("Unlock Panel Info")]
    [SerializeField]
    private GameObject unlockPanel;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI unlockPriceText;
    [SerializeField]
    private TextMeshProUGUI unlockQuantityText;

    [Space(10)]
    [SerializeField]
    private Button purchaseButton;

    [Space(10)]
    [SerializeField]
    private Image unlockFoodImage;

    [Header("Locked Panel Info")]
    [SerializeField]
    private GameObject lockedPanel;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI lockLevelText;

    [Space(10)]
    [SerializeField]
    private Image lockedFoodImage;

    [SerializeField]
    private Image softImage;

    [SerializeField]
    private Image hardImage;

    public Slider happinessSlider;
    public Slider HungerSlider;
    public Slider HygieneSlider;
    public Sprite greenBgSlider;
    public Sprite greenBarSlider;
    public Sprite redBgSlider;
    public Sprite redBarSlider;

    /// <summary>
    /// Replaced on every fillItem call; while it is null, pressing buy does nothing.
    /// </summary>
    private OnBuyButtonCallback onClickCallback;

    public DB.Cfood_items food;

    public void fillItem(DB.Cfood_items _food, int current_level, bool active, OnBuyButtonCallback _callback)
    {
        food = _food;
        onClickCallback = _callback;

        // Both conditions must hold: with minlevel 5 and level 4 the item stays locked even when
        // active is true.
        if (active && current_level >= food.minlevel)
        {
            unlockPanel.SetActive(true);
            lockedPanel.SetActive(false);
            purchaseButton.interactable = true;
            FillUnlockItem();
        }
        else
        {
            unlockPanel.SetActive(false);
            lockedPanel.SetActive(true);
            purchaseButton.interactable = false;

            FillLockedItem();
        }

		// Removing before adding keeps a single subscription when the same box is filled again for
		// another food.
		GameMode_EventManager.RemoveListener<BuyEvent>(OnBuyItem);
		GameMode_EventManager.AddListener<BuyEvent>(OnBuyItem);
    }

    public void FillLockedItem()
    {
        lockedFoodImage.sprite = DB.DAO.food_items.GetFoodSprite(food);
        lockLevelText.text = LocaleManager.getLiteral("_ui_level_needed", "level", LocaleManager.formatNumber(food.minlevel.ToString()));
    }

    public void UpdateStockCount(int itemid)
    {
        if (food.id == itemid)
        {
            // The count is the inventory total for this id as a FOOD item, formatted for the
            // locale.
            this.unlockQuantityText.text = LocaleManager.formatNumber(GameMode_Base.Get().DataManager.inventory.TotalStock(this.food.id, TubiEnums.Itemtype.FOOD).ToString());
        }
    }

    public void FillUnlockItem()
    {
        // A nonzero hmoney selects hard currency; a food whose hmoney is 0 is priced in soft
        // money.
        if (food.hmoney != 0)
        {
            unlockPriceText.text = LocaleManager.formatMoney(food.hmoney);
            softImage.gameObject.SetActive(false);
            hardImage.gameObject.SetActive(true);

            // GM.TextColor receives the player's hard-currency balance, the price, the price label
            // and a font material.
            GM.TextColor(DB.DAO.accounts.userAccount.hmoney, food.hmoney, unlockPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
        }
        else
        {
            unlockPriceText.text = LocaleManager.formatMoney(food.money);
            softImage.gameObject.SetActive(true);
            hardImage.gameObject.SetActive(false);

            GM.TextColor(DB.DAO.accounts.userAccount.money, food.money, unlockPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
        }
        

        unlockFoodImage.sprite = DB.DAO.food_items.GetFoodSprite(food);
        UpdateStockCount(food.id);

       
        this.fillSlider(food.modHungrer, this.HungerSlider);
        // The hygiene bar shows the integer average of two modifiers: 5 and 2 give 3, and -3 and 0
        // give -1, since C# division truncates toward zero.
        this.fillSlider((food.modHygiene + food.modBladder) / 2, this.HygieneSlider);
        this.fillSlider(food.modHappines, this.happinessSlider);
    }

    /// <summary>
    /// The slider is fixed to 0–100. The sign picks green or red sprites, zero hides the slider,
    /// and the value is the magnitude, so -30 shows a red bar at 30. Unity clamps values above 100
    /// to the maximum.
    /// </summary>
    private void fillSlider(int modvalue, Slider slider)
    {
        slider.maxValue = 100;
        slider.minValue = 0;
        if (modvalue > 0 )
        {
            slider.gameObject.SetActive(true);
            // Expects a child object named "Background" holding an Image.
            slider.transform.Find("Background").GetComponent<Image>().sprite = greenBgSlider;
            slider.fillRect.gameObject.GetComponent<Image>().sprite = greenBarSlider;           
        }
        else if (modvalue < 0 )
        {
            slider.gameObject.SetActive(true);
            slider.transform.Find("Background").GetComponent<Image>().sprite = redBgSlider;
            slider.fillRect.gameObject.GetComponent<Image>().sprite = redBarSlider;           
        }
        else
        {
            slider.gameObject.SetActive(false);
        }
        slider.value = Mathf.Abs(modvalue);
    }

    public void OnBuyItem(BuyEvent e)
    {
        if (food.hmoney != 0)
        {
            GM.TextColor(DB.DAO.accounts.userAccount.hmoney, food.hmoney, unlockPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
        }
        else
        {
            GM.TextColor(DB.DAO.accounts.userAccount.money, food.money, unlockPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
        }
        // Every box recolours its price because the balance may have changed, but only the box
        // whose food id equals e.itemid refreshes its stock.
        UpdateStockCount(e.itemid);
    }

    public void OnBuyButton()
    {
        if (onClickCallback != null)
        {
            onClickCallback(this);
        }
    }

    public void OnDestroy()
    {
		GameMode_EventManager.RemoveListener<BuyEvent>(OnBuyItem);
    }
}
