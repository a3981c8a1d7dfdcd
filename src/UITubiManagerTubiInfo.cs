/*
 * Shows the detail screen for one character, which setCharacter must store before FillData runs.
 * FillData writes the name, level, localized evolution stage, portrait, health, mood and four need
 * sliders, then the XP bonus. ShowData sorts each need into red, orange or blue bands that set its
 * background colour and icons, and shows an extra alert when the need is very low. The hygiene
 * need averages bladder and hygiene in both places. The visit button closes this screen and then
 * hands the character to the manager screen.
 */
using DB;
using TMPro;

using UnityEngine;
using UnityEngine.UI;

public class UITubiManagerTubiInfo : UIScreenBase
{

    [Header("Tubi Info")]
    [SerializeField]
    private Image tubiImage;
    [SerializeField]
    private Image moodImage;
    [SerializeField]
    private Image regionImage;
    [Space(10)]
    [SerializeField]
    private Slider moodSlider;
    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI levelText;
    [SerializeField]
    private TextMeshProUGUI evolutionStageText;
    [SerializeField]
    private TextMeshProUGUI healthText;
    [Space(10)]
    [SerializeField]
    private Button visitButton;
    [Header("Tubi Needs")]
    [SerializeField]
    private Slider happinessSlider;
    [SerializeField]
    private Slider hungrySlider;
    [SerializeField]
    private Slider hygieneSlider;
    [SerializeField]
    private Slider fatigueSlider;
    [Header("Proactivity Levels")]
    [SerializeField]
    private GameObject proactivityLevel1;
    [SerializeField]
    private GameObject proactivityLevel2;
    [SerializeField]
    private GameObject proactivityLevel3;
    [SerializeField]
    private GameObject proactivityLevel4;

    [Header("Total Plus XP")]
    [SerializeField]
    private TextMeshProUGUI TotalBonusXPText;

    [Header("Estados de los needs")]
    [SerializeField]
    private Image[] happinessImage;
    [SerializeField]
    private Image[] hungerImage;
    [SerializeField]
    private Image[] hygieneImage;
    [SerializeField]
    private Image[] fatigueImage;
    [Space(10)]
    [SerializeField]
    private Sprite[] needsBlueSprite;
    [SerializeField]
    private Sprite[] needsOrangeSprite;
    [SerializeField]
    private Sprite[] needsRedSprite;
    [Space(10)]
    [SerializeField]
    private GameObject happinessRedGo;
    [SerializeField]
    private GameObject hungerRedGo;
    [SerializeField]
    private GameObject hygieneRedGo;
    [SerializeField]
    private GameObject fatigueRedGo;
    [Space(10)]
    [SerializeField]
    private Image backgroundHappiness;
    [SerializeField]
    private Image backgroundHunger;
    [SerializeField]
    private Image backgroundHygiene;
    [SerializeField]
    private Image backgroundFatigue;
    [Space(10)]
    public Color32 colorRed;
    public Color32 colorOrange;
    public Color32 colorBlue;

    /// <summary>
    /// This is null until setCharacter runs. FillData requires it to be set, and ShowData does
    /// nothing while it is null.
    /// </summary>
    private Ccharacters character;

    public override void FillData()
    {
        Cyoutuber_list youtuber = DAO.youtuber_list.getByid(character.youtubers_list_id);
        nameText.text = LocaleManager.getLiteral(youtuber.name);
        levelText.text = character.level.ToString();
        // The locale key is the prefix followed by the lowercased name of the stage's enum value.
        evolutionStageText.text = LocaleManager.getLiteral("_evolution_stage_" + ((TubiEnums.CharStage)character.stage).ToString().ToLower());
        visitButton.onClick.RemoveAllListeners();
        visitButton.onClick.AddListener(() => OnClickVisit(character));

        tubiImage.sprite = DAO.youtuber_list.GetCharacterPortrait(character.youtubers_list_id, (TubiEnums.CharStage)character.stage);
        int level = DAO.accounts.userAccount.elo;
        float moodValue = DAO.proactivity_reward.calculateProactivityValue(character);

        healthText.text = LocaleManager.formatNumber((long)DAO.characters.getCharacterHealth(character));

        moodValue = Mathf.Clamp(moodValue, 0, 100);
        moodSlider.normalizedValue = moodValue / 100;
        moodImage.sprite = DAO.characters.GetCharacterMoodFaceIcon(moodValue);
        happinessSlider.value = character.happiness;
        hungrySlider.value = character.hunger;
        // Bladder and hygiene are averaged into one bar; for example, 40 and 80 give 60.
        hygieneSlider.value = (character.bladder + character.hygiene) / 2;
        fatigueSlider.value = character.fatigue;
        DAO.character_deco.UpdateBonusXp(character);
        // The bonus text is written only when the optional text reference is assigned in the
        // scene.
        if (TotalBonusXPText)
        { TotalBonusXPText.text = "+" + character.xp_bonus.ToString()+" %" ; }
    }

    public override void ShowData()
    {
        if (character != null)
        {
            // Happiness
            ChangeStateNeeds(Mathf.Round(character.happiness), happinessImage, backgroundHappiness);
            // Each need is rounded before the thresholds are applied, so 24.6 becomes 25 and falls
            // in the orange band rather than red.
            ActiveAlertNeeds(Mathf.Round(character.happiness), happinessRedGo);

            // Hunger
            ChangeStateNeeds(Mathf.Round(character.hunger), hungerImage, backgroundHunger);
            ActiveAlertNeeds(Mathf.Round(character.hunger), hungerRedGo);

            // Hygiene
            float hygiene = (character.bladder + character.hygiene) / 2;
            // This uses the same bladder and hygiene average as the slider set in FillData.
            ChangeStateNeeds(Mathf.Round(hygiene), hygieneImage, backgroundHygiene);
            ActiveAlertNeeds(Mathf.Round(hygiene), hygieneRedGo);

            // Fatigue
            ChangeStateNeeds(Mathf.Round(character.fatigue), fatigueImage, backgroundFatigue);
            ActiveAlertNeeds(Mathf.Round(character.fatigue), fatigueRedGo);
        }
    }
    /// <summary>
    /// Below 25 is red, 25 up to but not including 55 is orange, and 55 or more is blue. For
    /// example, 54 is orange and 55 is blue. Each image and sprite array needs at least two
    /// entries.
    /// </summary>
    private void ChangeStateNeeds(float _needFloat, Image[] needsImage, Image background)
    {
        if (_needFloat < 25f)
        {
            background.color = colorRed;
            needsImage[0].sprite = needsRedSprite[0];
            needsImage[1].sprite = needsRedSprite[1];
        }
        else if (_needFloat < 55f)
        {
            background.color = colorOrange;
            needsImage[0].sprite = needsOrangeSprite[0];
            needsImage[1].sprite = needsOrangeSprite[1];
        }
        else
        {
            background.color = colorBlue;
            needsImage[0].sprite = needsBlueSprite[0];
            needsImage[1].sprite = needsBlueSprite[1];
        }
    }

    /// <summary>
    /// The alert shows strictly below 15, which lies inside the red band, so values from 0 to 14
    /// get both the red icons and the alert.
    /// </summary>
    private void ActiveAlertNeeds(float _needFloat, GameObject needsAlertGo)
    {
        if (_needFloat < 15f)
            needsAlertGo.SetActive(true);
        else
            needsAlertGo.SetActive(false);
    }

    /// <summary>
    /// This screen closes before the manager's Visit runs, so it is already disabled if Visit
    /// closes the manager as well.
    /// </summary>
    private void OnClickVisit(Ccharacters character)
    {
        CloseScreen();
        UITubiManager guiTubiManager = (UITubiManager)GM.Get().GetGUI(TubiEnums.GUIType.MANAGETUBI).screen;
        guiTubiManager.Visit(character);
    }

    public void setCharacter(Ccharacters _character)
    {
        character = _character;
    }
    /// <summary>
    /// Closing goes through GM, which disables this screen's GUI type.
    /// </summary>
    public override void CloseScreen()
    {
        GM.Get().DisableGUI(TubiEnums.GUIType.MANAGEINFOTUBI);
    }
    /// <summary>
    /// Each full step of 20 in max_proactivity turns on one more level marker, up to four: 20 or
    /// less shows none, 55 shows two, and above 80 shows all four.
    /// </summary>
    private void ShowProactivityLevels(Cproactivity_reward reward)
    {
        if (reward.max_proactivity <= 20)
        {
            proactivityLevel1.SetActive(false);
            proactivityLevel2.SetActive(false);
            proactivityLevel3.SetActive(false);
            proactivityLevel4.SetActive(false);
        }
        else if (reward.max_proactivity <= 40)
        {
            proactivityLevel1.SetActive(true);
            proactivityLevel2.SetActive(false);
            proactivityLevel3.SetActive(false);
            proactivityLevel4.SetActive(false);
        }
        else if (reward.max_proactivity <= 60)
        {
            proactivityLevel1.SetActive(true);
            proactivityLevel2.SetActive(true);
            proactivityLevel3.SetActive(false);
            proactivityLevel4.SetActive(false);
        }
        else if (reward.max_proactivity <= 80)
        {
            proactivityLevel1.SetActive(true);
            proactivityLevel2.SetActive(true);
            proactivityLevel3.SetActive(true);
            proactivityLevel4.SetActive(false);
        }
        else
        {
            proactivityLevel1.SetActive(true);
            proactivityLevel2.SetActive(true);
            proactivityLevel3.SetActive(true);
            proactivityLevel4.SetActive(true);
        }
    }
}
