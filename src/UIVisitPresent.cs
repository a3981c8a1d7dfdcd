/*
 * Popup showing one received item. Init sets the localized title, hides all four panels, then
 * reveals only the panel for the item's type (hard, soft, material or food) with its amount. The
 * video-ad gift handler calls Init before showing this screen. The accept button, wired in
 * FillData, just closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIVisitPresent : UIScreenBase
{
    [Header("Alert Info Panel")]
    [SerializeField]
    private TextMeshProUGUI TitleText;
    [SerializeField]
    private GameObject MaterialPanel;
    [SerializeField]
    private TextMeshProUGUI MaterialDescriptionText;
    [SerializeField]
    private GameObject brick;
    [SerializeField]
    private GameObject wood;
    [SerializeField]
    private GameObject screw;
    [SerializeField]
    private TextMeshProUGUI MaterialAmountText;
    [Space(10)][SerializeField]
    private GameObject SoftPanel;
    [SerializeField]
    private TextMeshProUGUI SoftDescriptionText;
    [SerializeField]
    private TextMeshProUGUI SoftAmountText;
    [Space(10)][SerializeField]
    private Button acceptButton;
    [SerializeField]
    private TextMeshProUGUI acceptButtonText;
    [Space(10)][SerializeField]
    private GameObject HardPanel;
    [SerializeField]
    private TextMeshProUGUI HardDescriptionText;
    [SerializeField]
    private TextMeshProUGUI HardAmountText;
    [Space(10)][SerializeField]
    private GameObject FoodPanel;
    [SerializeField]
    private Image FoodSprite;
    [SerializeField]
    private TextMeshProUGUI FoodDescriptionText;
    [SerializeField]
    private TextMeshProUGUI FoodAmountText;

    public override void FillData()
    {
        acceptButton.onClick.AddListener(OnButtonAccept);
    }

    public void Init(int itemid, int amount, TubiEnums.Itemtype type, string title)
    {
        TitleText.text = LocaleManager.getLiteral(title);

        // Because every panel is hidden first, a type outside the four cases leaves only the title
        // visible.
        HardPanel.SetActive(false);
        SoftPanel.SetActive(false);
        MaterialPanel.SetActive(false);
        FoodPanel.SetActive(false);
        switch (type)
        {
            // Hard and soft panels get only the amount; their description texts are not changed
            // here.
            case TubiEnums.Itemtype.HARD:
                HardPanel.SetActive(true);
                HardAmountText.text = amount.ToString();
                break;

            case TubiEnums.Itemtype.SOFT:
                SoftPanel.SetActive(true);
                SoftAmountText.text = amount.ToString();
                break;

            case TubiEnums.Itemtype.MATERIAL:
                MaterialPanel.SetActive(true);
                // The material id picks one icon: 1 shows wood, 3 screw and 5 brick. Any other id
                // hides all three but still shows the amount.
                switch (itemid)
                {
                    case 1:
                        brick.SetActive(false);
                        wood.SetActive(true);
                        screw.SetActive(false);
                        break;
                    case 3:
                        brick.SetActive(false);
                        wood.SetActive(false);
                        screw.SetActive(true);
                        break;
                    case 5:
                        brick.SetActive(true);
                        wood.SetActive(false);
                        screw.SetActive(false);
                        break;
                    default:
                        brick.SetActive(false);
                        wood.SetActive(false);
                        screw.SetActive(false);
                        break;
                }
                MaterialAmountText.text = amount.ToString();
                break;
            case TubiEnums.Itemtype.FOOD:
                FoodPanel.SetActive(true);
                // The food icon is looked up by item id from the food item data.
                FoodSprite.sprite = DB.DAO.food_items.GetFoodSprite(itemid);
                FoodAmountText.text = amount.ToString();
                break;

        }
    }

    public override void ShowData()
    {
    }

    /// <summary>
    /// Only closes the screen; the reward itself was applied before Init was called.
    /// </summary>
    public void OnButtonAccept()
    {
        CloseScreen(false);
    }
}
