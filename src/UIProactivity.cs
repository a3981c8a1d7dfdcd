/*
 * Fills a popup about the current character's proactivity: a mood arrow rotated by the proactivity
 * value, plus piggy bank capacity and income bars taken from the character's best bedroom toy.
 * Income scales with proactivity, with a floor of 10 percent, and is paid in full above 90.
 * Closing the screen records a first-time tutorial step, moves the tutorial on and disables this
 * GUI.
 */
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DB;

public class UIProactivity : UIScreenBase
{
    [Header("Mood Info")]
    [SerializeField] private Transform arrowMoodTrans;

    [Header("Max Capacity Info")]
    [SerializeField] private Slider capacitySlider;
    [SerializeField] private TextMeshProUGUI capacityText;

    [Header("income Info")]
    [SerializeField] private Slider incomeSlider;
    [SerializeField] private TextMeshProUGUI incomeText;

    [Header("Health Info")]
    
    [Header("Descirption Info")]
    [SerializeField] private TextMeshProUGUI descriptionText;

    [Header("Proactivity Levels")]
    [SerializeField] private GameObject proactivityLevel1;
    [SerializeField] private GameObject proactivityLevel2;
    [SerializeField] private GameObject proactivityLevel3;
    [SerializeField] private GameObject proactivityLevel4;

    public override void FillData()
    {
        SoundManager.playSound("Popup_in", 0f);
        Ccharacters character = DAO.characters.currentChar;
        int currentTier = DAO.accounts.userAccount.elo;

        float currentProactivity = DAO.proactivity_reward.calculateProactivityValue(character);

        // Proactivity 0 turns the arrow to 90 degrees, 50 to 0 and 100 to -90; Mathf.Lerp clamps
        // values outside 0–100 to those ends.
        arrowMoodTrans.rotation = Quaternion.Euler(0, 0, Mathf.Lerp(90f, -90f, currentProactivity / 100f));

        Cproactivity_reward reward = DAO.proactivity_reward.getRewardPerProactivity(currentProactivity);
        Cproactivity_reward maxReward = DAO.proactivity_reward.getBymax_proactivity(100);

        // get the highest bedroom toy
        Ccharacter_deco highestToy = null;

        if(highestToy == null)
        {
            // With no toy found, capacity and income all stay zero.
            highestToy = DAO.character_deco.getBetterBedroomToy(character.id);
        }

        float maxLimitPiggyBank = 0;
        int timeToMaxPiggyBank = 0;
        int killPerHour = 0;
        float earningPerHour = 0;

        if(highestToy != null)
        {
            maxLimitPiggyBank = DAO.deco_items.getByid(highestToy.item_id).Smoney_limit;
            timeToMaxPiggyBank = DAO.deco_items.getByid(highestToy.item_id).Timetofull;
            // killPerHour takes the same Smoney_limit as the capacity, so the rate is the limit
            // divided by the seconds to fill, times 3600.
            killPerHour = DAO.deco_items.getByid(highestToy.item_id).Smoney_limit;

            // With a limit of 1000 and a fill time of 7200, the full rate is 500 per hour.
            // Proactivity 50 gives 250, proactivity 5 is raised to 10 and gives 50, and anything
            // above 90 gives the full 500.
            if (currentProactivity > 90f)
            {
                earningPerHour = (killPerHour / (float)timeToMaxPiggyBank) * 3600f;
            }
            else
            {
                earningPerHour = (killPerHour / (float)timeToMaxPiggyBank) * (Mathf.Max(10f, currentProactivity) / 100f) * 3600f;
            }
        }

        // Fill Max Capacity
        if (reward != null)
        {
            capacityText.text = LocaleManager.formatNumber(maxLimitPiggyBank, 0);
            capacitySlider.minValue = 0;
            capacitySlider.maxValue = maxLimitPiggyBank;
            capacitySlider.value = character.piggybank_coins;

            // A zero fill time gives a full rate of 0, so there is no division here; the income
            // bar runs from 0 to this full rate.
            float fullPerHour = timeToMaxPiggyBank > 0 ? (killPerHour / (float)timeToMaxPiggyBank) * 3600f : 0f;
            incomeText.text = LocaleManager.formatNumber(earningPerHour, 0) + " / " + LocaleManager.formatNumber(fullPerHour, 0);
            incomeSlider.minValue = 0;
            incomeSlider.maxValue = fullPerHour;
            incomeSlider.value = earningPerHour;

            Cyoutuber_list youtuber = DAO.youtuber_list.getByid(character.youtubers_list_id);
        }

        // If the tutorial message GUI is loaded, its temporary message is hidden while this popup
        // is open.
        CanvasLoader cl = GM.Get().GetGUI(GUIType.TUTORIALMESSAGE);
        if (cl != null)
        {
            cl.screen.GetComponent<UITutorialBocadillo>().HideTempMessage();
        }
    }    

    /// <summary>
    /// Shows 0 to 4 level markers by max_proactivity in steps of 20; 50 shows two markers and 90
    /// shows all four.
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

    public override void CloseScreen()
    {
        // The base close runs first. The first-time piggy bank step is then tracked as complete
        // and the tutorial moves on before this GUI is disabled.
        base.CloseScreen();

        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00230_ftueTryPiggyBank", string.Empty);
        TutorialManager.MoveToNextStep(TutorialSteps.Sleep);

        GM.Get().DisableGUI(GUIType.PROACTIVITY);
    }

    public override void ShowData()
    {
    }
}
