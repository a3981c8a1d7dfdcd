/*
 * Drives the on-screen panel for the current character: four need sliders (happiness, hunger, a
 * hygiene value averaged from bladder and hygiene, and fatigue), an experience bar with level text
 * and portrait, a reward button, a duel button and a minigame entry. FillData seeds the sliders
 * from DAO.characters.currentChar and subscribes the handlers to GameMode_EventManager, and
 * CloseScreen and OnDestroy remove that same set. Need events animate the sliders through
 * coroutines that share the fillTargets dictionary, so a newer target for a control cancels the
 * older animation. Each need value is mapped to red, orange or blue art and an alert icon. The
 * tutorial step from TutorialManager decides which boxes and buttons are visible, and the current
 * house room decides which need button is turned off in favour of its info button.
 */
using System.Collections;
using DB;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using UnityEngine.SceneManagement;


/// <summary>
/// Overrides FillData, ShowData and CloseScreen of UIScreenBase. FillData has to run before any of
/// the event handlers can fire, because that is where they are subscribed.
/// </summary>
public class UITubiInfo : UIScreenBase
{
    [Header("Tubi info")]
    [SerializeField]
    Button happinessButton;
    [SerializeField]
    Button hungerButton;
    [SerializeField]
    Button hygieneButton;
    [SerializeField]
    Button fatigueButton;
    [SerializeField]
    Button rewardButton;
    [Space(10)]
    [SerializeField]
    CanvasGroup happinessAlpha;
    [SerializeField]
    CanvasGroup hungerAlpha;
    [SerializeField]
    CanvasGroup hygieneAlpha;
    [SerializeField]
    CanvasGroup fatigueAlpha;

    public Slider happinessSlider;
    [SerializeField]
    Slider hungerSlider;
    [SerializeField]
    Slider hygieneSlider;
    [SerializeField]
    Slider fatigueSlider;

    [Space(10)]
    [SerializeField]
    GameObject happinessBox;
    [SerializeField]
    GameObject hungerBox;
    [SerializeField]
    GameObject hygieneBox;
    [SerializeField]
    GameObject fatigueBox;
    [SerializeField]
    GameObject minigameBox;
    [Space(20)]
    [SerializeField]
    Button tubiLevelButton;
    [Space(10)]
    [SerializeField]
    Image imageSlider;
    [SerializeField]
    Slider tubiLevelSlider;
    [SerializeField]
    GameObject tubiFilledXPEffect;
    [Space(10)]
    [SerializeField]
    public TextMeshProUGUI tubiLevelText;
    [SerializeField]
    Image tubiPortraitImage;
    [SerializeField]
    GameObject tubiBox;
    [SerializeField]
    GameObject duelButton;
    [SerializeField]
    GameObject tubiBoxPlusButton;

    [Header("Another Tubi info")]
    [SerializeField]
    Button anotherTubiButton;
    /// <summary>
    /// Holds the last value passed to interactableButtons.
    /// </summary>
    public bool interactable_b = true;

    [Header("Estados de los needs")]
    [SerializeField]
    Image[] happinessImage;
    [SerializeField]
    Image[] hungerImage;
    [SerializeField]
    Image[] hygieneImage;
    [SerializeField]
    Image[] fatigueImage;

    [Space(10)]
    [SerializeField]
    Sprite[] needsBlueSprite;
    [SerializeField]
    Sprite[] needsOrangeSprite;
    [SerializeField]
    Sprite[] needsRedSprite;

    [Space(10)]
    [SerializeField]
    Animator starAnim;

    /// <summary>
    /// These alert objects are shown by ActiveAlertNeeds when the need value it receives is below
    /// 15, and hidden otherwise.
    /// </summary>
    [Space(10)]
    [SerializeField]
    GameObject happinessRedGo;
    [SerializeField]
    GameObject hungerRedGo;
    [SerializeField]
    GameObject hygieneRedGo;
    [SerializeField]
    GameObject fatigueRedGo;

    /// <summary>
    /// Captured from happinessButton in EstadosVisualesDeNeeds, and restored to all four need
    /// buttons by interactableButtons(true). Until that capture runs, it holds the enum's default
    /// value.
    /// </summary>
    Selectable.Transition buttonsTransition;

    /// <summary>
    /// Lerp factor per second for sliderValue and ImageValue. Each frame covers Time.deltaTime *
    /// speed of the remaining distance, so a larger value fills faster. Because Mathf.Lerp clamps
    /// its factor, a product of 1 or more reaches the target in a single frame.
    /// </summary>
    [SerializeField]
    float speed;

    [Header("Info de las needs")]
    [SerializeField]
    Animator[] infoNeedsAnim;

    [SerializeField]
    TextMeshProUGUI[] infoNeedsText;
    [SerializeField]
    Button[] infoNeedsButton;

    [SerializeField]
    TMPro.TextMeshProUGUI reward_timer;

    /// <summary>
    /// Overlays toggled by UpdateBlokerValue. All four are switched together, and
    /// BoxHappinessBlock's active state is read as the state of all four.
    /// </summary>
    [SerializeField]
    GameObject BoxHappinessBlock;

    /// <summary>
    /// Filled images whose fillAmount is moved by ImageValue toward CharacterNeedBlock.amount.
    /// </summary>
    [SerializeField]
    Image HappinessNeed;

    [SerializeField]
    GameObject BoxHungerBlock;

    [SerializeField]
    Image HungerNeed;

    [SerializeField]
    GameObject BoxHygieneBlock;

    [SerializeField]
    Image HygieneNeed;

    [SerializeField]
    GameObject BoxFatigueBlock;

    [SerializeField]
    Image FatigueNeed;

    /// <summary>
    /// Tinted colorRed, colorOrange or colorBlue by ChangeStateNeeds, together with that need's
    /// sprites.
    /// </summary>
    [SerializeField]
    Image backgroundHappiness;

    [SerializeField]
    Image backgroundHunger;

    [SerializeField]
    Image backgroundHygiene;

    [SerializeField]
    Image backgroundFatigue;

    /// <summary>
    /// Tints chosen by ChangeStateNeeds: red below 25, orange from 25 to below 55, and blue from 55
    /// up.
    /// </summary>
    public Color32 colorRed;

    public Color32 colorOrange;

    public Color32 colorBlue;

    /// <summary>
    /// Set once ShowLevelUp has passed its first 0.2 s wait, and cleared when it finishes either
    /// branch. sliderxp and OnEnable check it before starting another ShowLevelUp, and FillData
    /// resets it to false.
    /// </summary>
    bool CR_LevelUp_running = false;

    /// <summary>
    /// The step seen by the previous UpdateTutorialState call. The ShowXP and ShowXPBladder
    /// branches grant XP only when the current step differs from it, so repeated calls within one
    /// step add XP once.
    /// </summary>
    TubiEnums.TutorialSteps lastTutorialStep;

    /// <summary>
    /// Copies the current character's values into the four sliders and the level bar, then
    /// subscribes the event handlers, sets up the reward button and clears CR_LevelUp_running. With
    /// no characters or no current character, the slider and level setup is skipped, but the
    /// subscriptions and the reward setup still run.
    /// </summary>
    public override void FillData()
    {
        if (DAO.characters != null && DAO.characters.currentChar != null)
        {
            happinessSlider.value = DAO.characters.currentChar.happiness;
            hungerSlider.value = DAO.characters.currentChar.hunger;
            // The hygiene shown is the mean of bladder and hygiene. For example, bladder 40 and
            // hygiene 80 give 60. ShowData and UpdateSliderHygieneValue use the same formula, so
            // the slider, colour and alert agree.
            hygieneSlider.value = (DAO.characters.currentChar.bladder + DAO.characters.currentChar.hygiene) / 2f;
            fatigueSlider.value = DAO.characters.currentChar.fatigue;

            // Applies tutorial visibility straight away instead of waiting for a TutorialUpdated
            // event. In the ShowXP and ShowXPBladder steps this call can also grant XP and
            // schedule the step's completion.
            UpdateTutorialState(null);

            // col starts as an all-zero colour and takes imageSlider's colour only when
            // imageSlider is assigned. It is written back under the same check, so in practice
            // only its alpha is changed.
            Color col = new Color();
            if (imageSlider)
            {
                col = imageSlider.color;
            }

            if (DAO.characters.currentChar != null)
            {
                // Level cap used when game balance has no gb_level_cap entry.
                int max_level = 29;
                if (DAO.game_balance.gb_level_cap != null)
                {
                    max_level = DAO.game_balance.gb_level_cap.value;
                }

                // At or above the cap, the bar is emptied, its image is dimmed to half alpha and
                // the stored level is clamped to the cap. For example, level 31 with cap 29 is
                // written back and shown as 29.
                if (DAO.characters.currentChar.level >= max_level)
                {
                    tubiLevelSlider.value = 0;
                    col.a = 0.5f;
                    DAO.characters.currentChar.level = max_level;
                }
                else
                {
                    // The experience fraction is scaled by 100, so the slider works on a 0 to 100
                    // range. This matches sliderxp, which eases toward the same scaled value and
                    // sets 100 for a full bar.
                    tubiLevelSlider.value = DAO.characters.getCurrentExpereciencePercent() * 100f;
                    col.a = 1;
                }
            }
            if (imageSlider)
            {
                imageSlider.color = col;
            }

            tubiLevelText.text = LocaleManager.formatNumber(DAO.characters.currentChar.level);
            tubiPortraitImage.sprite = DAO.youtuber_list.GetCharacterPortrait(DAO.characters.currentChar.youtubers_list_id, (TubiEnums.CharStage)DAO.characters.currentChar.stage);
        }

        // Every handler added here is removed again in both CloseScreen and OnDestroy. A new
        // subscription needs a matching removal in both places.
        GameMode_EventManager.AddListener<CharacterNeedBlock>(new GameMode_EventManager.EventDelegate<CharacterNeedBlock>(UpdateBlokerValue));
        GameMode_EventManager.AddListener<TutorialUpdated>(UpdateTutorialState);
        GameMode_EventManager.AddListener<ChangeHouseRoomEvent>(OnRoomChanged);
        GameMode_EventManager.AddListener<CharacterHappiness>(UpdateSliderHappinessValue);
        GameMode_EventManager.AddListener<CharacterHunger>(UpdateSliderHungerValue);
        GameMode_EventManager.AddListener<CharacterHygiene>(UpdateSliderHygieneValue);
        GameMode_EventManager.AddListener<CharacterFatigue>(UpdateSliderFatigueValue);

        GameMode_EventManager.AddListener<ShowScreenEvent>(OnScreenChange);

        GameMode_EventManager.AddListener<CharacterXP>(AnimStarAddXp);

        GameMode_EventManager.AddListener<RewardTimerEnable>(enable_reward);
        GameMode_EventManager.AddListener<RewardTimerDisable>(disable_reward);

        // Turns off the need button for the current room and shows that room's info button
        // instead.
        EstadosVisualesDeNeeds();

        // Clearing the listeners first keeps rewardClick wired exactly once, however many times
        // FillData runs.
        rewardButton.onClick.RemoveAllListeners();
        rewardButton.onClick.AddListener(
            () =>
            {
                this.rewardClick();
            }
        );

        // This sets the button and the reward_active preference from the tutorial step alone.
        // reward_init just below then re-decides both, also requiring an available rewarded video.
        TubiEnums.TutorialSteps currentTutorial = TutorialManager.GetCurrentTutorial();
        if (currentTutorial == TubiEnums.TutorialSteps.Complete)
        {
            rewardButton.gameObject.SetActive(true);
            PlayerPrefs.SetInt("reward_active", 1);
        }
        else
        {
            rewardButton.gameObject.SetActive(false);
            PlayerPrefs.SetInt("reward_active", 0);
        }

        reward_init(true);

        CR_LevelUp_running = false;
    }

    /// <summary>
    /// Catches up on a level-up flagged in the LevelUpTubiInfo preference while this object was
    /// inactive. It plays the level-up without sound, unless one is already running, and then
    /// clears the flag.
    /// </summary>
    private void OnEnable()
    {
        if (PlayerPrefs.GetString("LevelUpTubiInfo") == "true")
        {
            Debug.Log("LevelUp OnEnable TubiInfo. Ha habido levelUp en Screen donde TubiInfo estaba disabled.");
            if (!CR_LevelUp_running)
            {
                StartCoroutine(ShowLevelUp(false));
            }

            PlayerPrefs.SetString("LevelUpTubiInfo", "false");
        }
    }

    /// <summary>
    /// Saves a new account progress record with the given id and a value of 0.
    /// </summary>
    void createKey(string s)
    {
        Caccount_progress dbcap = new Caccount_progress();
        dbcap.id = s;
        dbcap.value = 0;
        DAO.account_progress.save(dbcap);
    }

    /// <summary>
    /// Acts only while reward_active is 0, so a button that is already shown is left alone.
    /// </summary>
    void enable_reward(RewardTimerEnable e)
    {
        if (PlayerPrefs.GetInt("reward_active", 0) == 0)
            reward_init(true);
    }

    /// <summary>
    /// Acts only while reward_active is 1, so a button that is already hidden is not hidden again.
    /// </summary>
    void disable_reward(RewardTimerDisable e)
    {
        if (PlayerPrefs.GetInt("reward_active", 0) == 1)
            reward_init(false);
    }

    /// <summary>
    /// Refreshes the colour, alert and info text for each need. Colour and alert come from the
    /// character's live values rounded to whole numbers, while UpdateInfoNeeds reads the sliders,
    /// which may still be animating.
    /// </summary>
    public override void ShowData()
    {
        if (DAO.characters.currentChar != null)
        {
            // Rounding happens before the thresholds are applied. For example, 24.6 rounds to 25
            // and shows orange rather than red, and 14.5 rounds to 15 and shows no alert.
            float _happinessFloat = Mathf.Round(DAO.characters.currentChar.happiness);
            ChangeStateNeeds(_happinessFloat, this.happinessImage, backgroundHappiness);
            ActiveAlertNeeds(_happinessFloat, this.happinessRedGo);
            UpdateInfoNeeds(0);
        }

        if (DAO.characters.currentChar != null)
        {
            float _needFloat = Mathf.Round(DAO.characters.currentChar.hunger);
            ChangeStateNeeds(_needFloat, this.hungerImage, backgroundHunger);
            ActiveAlertNeeds(_needFloat, this.hungerRedGo);
            UpdateInfoNeeds(1);
        }

        if (DAO.characters.currentChar != null)
        {
            float needFloat = (DAO.characters.currentChar.bladder + DAO.characters.currentChar.hygiene) / 2f;
            float _needFloat = Mathf.Round(needFloat);
            ChangeStateNeeds(_needFloat, this.hygieneImage, backgroundHygiene);
            ActiveAlertNeeds(_needFloat, this.hygieneRedGo);
            UpdateInfoNeeds(2);
        }

        if (DAO.characters.currentChar != null)
        {
            float _needFloat = Mathf.Round(DAO.characters.currentChar.fatigue);
            ChangeStateNeeds(_needFloat, this.fatigueImage, backgroundFatigue);
            ActiveAlertNeeds(_needFloat, this.fatigueRedGo);
            UpdateInfoNeeds(3);
        }
    }

    /// <summary>
    /// The reward button ends up shown only when active is true, the tutorial is Complete and a
    /// Gift rewarded video is available. Every other case hides it and stores reward_active as 0.
    /// </summary>
    public void reward_init(bool active)
    {
        TubiEnums.TutorialSteps currentTutorial = TutorialManager.GetCurrentTutorial();
        if (active && currentTutorial == TubiEnums.TutorialSteps.Complete)
            this.active_reward();
        else
            this.unactive_reward();
    }

    /// <summary>
    /// reward_active mirrors the button's visibility. enable_reward and disable_reward read it to
    /// decide whether reward_init needs to run.
    /// </summary>
    private void active_reward()
    {
        if (AdVideoManager.isAwardedVideoAvailable("Gift"))
        {
            PlayerPrefs.SetInt("reward_active", 1);
            rewardButton.gameObject.SetActive(true);
            return;
        }
        else
        {
            PlayerPrefs.SetInt("reward_active", 0);
            rewardButton.gameObject.SetActive(false);

        }
    }

    private void unactive_reward()
    {
        PlayerPrefs.SetInt("reward_active", 0);
        rewardButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Initialises the UIAlertVideoAdd component with the freegift reward, then passes
    /// ALERTVIDEOADD to ShowGUI. Init is called first so the alert opens already configured.
    /// </summary>
    public void rewardClick()
    {
        GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>().Init(TubiEnums.videoReward.freegift);
        GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);
    }

    //Activamos los botones de necesidades salvo el de la habitacion actual, que muestra su info
    public void EstadosVisualesDeNeeds()
    {
        // Without a HouseController module, the buttons keep whatever state they had before.
        ModuleBase houseModule = GameMode_Base.Get().GetModule(typeof(HouseController));

        if (houseModule != null)
        {
            happinessButton.interactable = true;
            hungerButton.interactable = true;
            hygieneButton.interactable = true;
            fatigueButton.interactable = true;
            infoNeedsButton[0].gameObject.SetActive(false);
            infoNeedsButton[1].gameObject.SetActive(false);
            infoNeedsButton[2].gameObject.SetActive(false);
            infoNeedsButton[3].gameObject.SetActive(false);

            // Captured here for interactableButtons to restore later when the buttons are made
            // interactive again.
            buttonsTransition = happinessButton.transition;

            // At most one room matches. In any other room, all four need buttons stay enabled and
            // every info button stays hidden.
            if ((houseModule as HouseController).currentRoom == TubiEnums.RoomType.Playroom)
            {
                happinessButton.interactable = false;
                infoNeedsButton[0].gameObject.SetActive(true);
            }
            else if ((houseModule as HouseController).currentRoom == TubiEnums.RoomType.Kitchen)
            {
                hungerButton.interactable = false;
                infoNeedsButton[1].gameObject.SetActive(true);
            }
            else if ((houseModule as HouseController).currentRoom == TubiEnums.RoomType.Bathroom)
            {
            hygieneButton.interactable = false;
                infoNeedsButton[2].gameObject.SetActive(true);
            }
            else if ((houseModule as HouseController).currentRoom == TubiEnums.RoomType.Bedroom)
            {
                fatigueButton.interactable = false;
                infoNeedsButton[3].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Reapplies tutorial visibility, sets duel and minigame access for the new room, re-evaluates
    /// the reward button and turns off the need button that belongs to that room.
    /// </summary>
    void OnRoomChanged(ChangeHouseRoomEvent ev)
    {
        Debug.Log("**** ROOM CHANGED *****");
        // Runs first because UpdateTutorialState hides minigameBox and may show it again. The
        // Playroom check below then decides it once more for the new room.
        UpdateTutorialState();

        Button duel_button = duelButton.GetComponent<Button>();

        // Shower, Wardrobe and LevelUp rooms turn off the duel button, and every other room turns
        // it on. A duel object without a Button component is left untouched.
        switch (ev.roomType)
        {
            case TubiEnums.RoomType.Shower:
            case TubiEnums.RoomType.Wardrobe:
            case TubiEnums.RoomType.LevelUp:
                {
                    if (duel_button != null)
                        duel_button.interactable = false;
                } break;
            default:
                {
                    if (duel_button != null)
                        duel_button.interactable = true;
                } break;
        }


        Button tutorialSelectedButton = null;
        // minigameBox is hidden by default and reappears only in the Playroom once the tutorial is
        // Complete.
        minigameBox.SetActive(false);
        if (ev.roomType == TubiEnums.RoomType.Playroom)
        {
            TubiEnums.TutorialSteps currentTutorial = TutorialManager.GetCurrentTutorial();
            if (currentTutorial == TubiEnums.TutorialSteps.Complete)
                minigameBox.SetActive(true);
            tutorialSelectedButton = happinessButton;
            // Each of the four need rooms re-evaluates the reward button, and other rooms leave it
            // as it was.
            reward_init(true);
        }
        else if (ev.roomType == TubiEnums.RoomType.Kitchen)
        {
            tutorialSelectedButton = hungerButton;
            reward_init(true);
        }
        else if (ev.roomType == TubiEnums.RoomType.Bathroom)
        {
            tutorialSelectedButton = hygieneButton;
            reward_init(true);
        }
        else if (ev.roomType == TubiEnums.RoomType.Bedroom)
        {
            tutorialSelectedButton = fatigueButton;
            reward_init(true);
        }

        if (tutorialSelectedButton != null)
        {
            tutorialSelectedButton.interactable = false;
        }
    }

    /// <summary>
    /// Performs the same removals as CloseScreen, so the handlers are dropped even when the object
    /// is destroyed while the screen is still open.
    /// </summary>
    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<TutorialUpdated>(UpdateTutorialState);
        GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(OnRoomChanged);
        GameMode_EventManager.RemoveListener<CharacterHappiness>(UpdateSliderHappinessValue);
        GameMode_EventManager.RemoveListener<CharacterHunger>(UpdateSliderHungerValue);
        GameMode_EventManager.RemoveListener<CharacterHygiene>(UpdateSliderHygieneValue);
        GameMode_EventManager.RemoveListener<CharacterFatigue>(UpdateSliderFatigueValue);

        GameMode_EventManager.RemoveListener<CharacterXP>(AnimStarAddXp);
        GameMode_EventManager.RemoveListener<RewardTimerEnable>(enable_reward);
        GameMode_EventManager.RemoveListener<RewardTimerDisable>(disable_reward);
        GameMode_EventManager.RemoveListener<CharacterNeedBlock>(UpdateBlokerValue);
        GameMode_EventManager.RemoveListener<ShowScreenEvent>(OnScreenChange);
    }

    /// <summary>
    /// Unsubscribes everything FillData subscribed. A handler left registered would keep being
    /// called for this screen after it closes.
    /// </summary>
    public override void CloseScreen()
    {
        GameMode_EventManager.RemoveListener<TutorialUpdated>(UpdateTutorialState);
        GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(OnRoomChanged);
        GameMode_EventManager.RemoveListener<CharacterHappiness>(UpdateSliderHappinessValue);
        GameMode_EventManager.RemoveListener<CharacterHunger>(UpdateSliderHungerValue);
        GameMode_EventManager.RemoveListener<CharacterHygiene>(UpdateSliderHygieneValue);
        GameMode_EventManager.RemoveListener<CharacterFatigue>(UpdateSliderFatigueValue);

        GameMode_EventManager.RemoveListener<CharacterXP>(AnimStarAddXp);
        GameMode_EventManager.RemoveListener<RewardTimerEnable>(enable_reward);
        GameMode_EventManager.RemoveListener<RewardTimerDisable>(disable_reward);
        GameMode_EventManager.RemoveListener<CharacterNeedBlock>(UpdateBlokerValue);
        GameMode_EventManager.RemoveListener<ShowScreenEvent>(OnScreenChange);
    }

    /// <summary>
    /// Animates the slider to the rounded live happiness. Without forceUpdate, it acts only when
    /// the rounded slider and live values differ, and colour and alert follow the slider's old
    /// value, ceiled. For example, with the slider at 30 and live at 20, the bar moves toward 20
    /// while the state is computed from 30, which is orange. With forceUpdate, it always animates
    /// and uses the live value, ceiled.
    /// </summary>
    void UpdateSliderHappinessValue(CharacterHappiness e)
    {

        float currentValue = this.happinessSlider.value;
        float currentBarValue = DAO.characters.currentChar.happiness;

        if (Mathf.Round(currentValue) != Mathf.Round(currentBarValue) && e.forceUpdate != true)
        {
            IEnumerator SliderValue = sliderValue(this.happinessSlider, Mathf.Round(currentBarValue));

            // The coroutine is always created but only started while this GameObject is active,
            // because Unity refuses to start coroutines on inactive objects. An inactive panel
            // therefore keeps its old slider value.
            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentValue), this.happinessImage, backgroundHappiness);
            ActiveAlertNeeds(Mathf.Ceil(currentValue), this.happinessRedGo);

            // The info text is refreshed only when the value went up. UpdateInfoNeeds reads the
            // slider, which has not moved yet, because the coroutine's first step only yields, so
            // the text shows the value from before the animation.
            if (currentBarValue > currentValue)
                UpdateInfoNeeds(0);
        }

        if (e.forceUpdate == true)
        {
            IEnumerator SliderValue = sliderValue(this.happinessSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentBarValue), this.happinessImage, backgroundHappiness);
            ActiveAlertNeeds(Mathf.Ceil(currentBarValue), this.happinessRedGo);
            UpdateInfoNeeds(0);
        }
    }

    /// <summary>
    /// Follows the same flow as UpdateSliderHappinessValue, applied to hunger and info index 1.
    /// </summary>
    void UpdateSliderHungerValue(CharacterHunger e)
    {
        float currentValue = this.hungerSlider.value;
        float currentBarValue = DAO.characters.currentChar.hunger;

        if (Mathf.Round(currentValue) != Mathf.Round(currentBarValue) && e.forceUpdate != true)
        {
            IEnumerator SliderValue = sliderValue(this.hungerSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentValue), this.hungerImage, backgroundHunger);
            ActiveAlertNeeds(Mathf.Ceil(currentValue), this.hungerRedGo);

            if (currentBarValue > currentValue)
                UpdateInfoNeeds(1);
        }

        if (e.forceUpdate == true)
        {
            IEnumerator SliderValue = sliderValue(this.hungerSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentBarValue), this.hungerImage, backgroundHunger);
            ActiveAlertNeeds(Mathf.Ceil(currentBarValue), this.hungerRedGo);
            UpdateInfoNeeds(1);
        }
    }

    /// <summary>
    /// Follows the same flow as UpdateSliderHappinessValue, applied to info index 2 and the mean of
    /// bladder and hygiene that FillData also uses.
    /// </summary>
    void UpdateSliderHygieneValue(CharacterHygiene e)
    {
        float currentValue = this.hygieneSlider.value;
        float currentBarValue = (DAO.characters.currentChar.bladder + DAO.characters.currentChar.hygiene) / 2f;

        if (Mathf.Round(currentValue) != Mathf.Round(currentBarValue) && e.forceUpdate != true)
        {
            IEnumerator SliderValue = sliderValue(this.hygieneSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentValue), this.hygieneImage, backgroundHygiene);
            ActiveAlertNeeds(Mathf.Ceil(currentValue), this.hygieneRedGo);

            if (currentBarValue > currentValue)
                UpdateInfoNeeds(2);
        }

        if (e.forceUpdate == true)
        {
            IEnumerator SliderValue = sliderValue(this.hygieneSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentBarValue), this.hygieneImage, backgroundHygiene);
            ActiveAlertNeeds(Mathf.Ceil(currentBarValue), this.hygieneRedGo);
            UpdateInfoNeeds(2);
        }
    }

    /// <summary>
    /// Follows the same flow as UpdateSliderHappinessValue, applied to fatigue and info index 3.
    /// </summary>
    void UpdateSliderFatigueValue(CharacterFatigue e)
    {
        float currentValue = this.fatigueSlider.value;
        float currentBarValue = DAO.characters.currentChar.fatigue;

        if (Mathf.Round(currentValue) != Mathf.Round(currentBarValue) && e.forceUpdate != true)
        {
            IEnumerator SliderValue = sliderValue(this.fatigueSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentValue), this.fatigueImage, backgroundFatigue);
            ActiveAlertNeeds(Mathf.Ceil(currentValue), this.fatigueRedGo);

            if (currentBarValue > currentValue)
                UpdateInfoNeeds(3);
        }

        if (e.forceUpdate == true)
        {
            IEnumerator SliderValue = sliderValue(this.fatigueSlider, Mathf.Round(currentBarValue));

            if (this.gameObject.activeSelf)
                StartCoroutine(SliderValue);

            ChangeStateNeeds(Mathf.Ceil(currentBarValue), this.fatigueImage, backgroundFatigue);
            ActiveAlertNeeds(Mathf.Ceil(currentBarValue), this.fatigueRedGo);
            UpdateInfoNeeds(3);
        }
    }

    /// <summary>
    /// Shows the four block overlays, eases each overlay image's fill toward e.amount, and hides
    /// all four at once when amount is below 0.025. For example, amount 0.5 leaves them shown and
    /// filling toward 0.5, while 0.01 hides them immediately. The hide is instant, but the fill
    /// coroutines keep running, since they belong to this component rather than to the overlays.
    /// </summary>
    void UpdateBlokerValue(CharacterNeedBlock e)
    {
        // The happiness overlay's state stands for all four, because this method always toggles
        // them together.
        if (this.BoxHappinessBlock.activeSelf == false)
        {
            this.BoxHappinessBlock.SetActive(true);
            this.BoxHungerBlock.SetActive(true);
            this.BoxHygieneBlock.SetActive(true);
            this.BoxFatigueBlock.SetActive(true);
        }

        IEnumerator SliderValue1 = ImageValue(this.HappinessNeed, e.amount);

        if (this.gameObject.activeSelf)
            StartCoroutine(SliderValue1);

        IEnumerator SliderValue2 = ImageValue(this.HungerNeed, e.amount);

        if (this.gameObject.activeSelf)
            StartCoroutine(SliderValue2);

        IEnumerator SliderValue3 = ImageValue(this.HygieneNeed, e.amount);

        if (this.gameObject.activeSelf)
            StartCoroutine(SliderValue3);

        IEnumerator SliderValue4 = ImageValue(this.FatigueNeed, e.amount);

        if (this.gameObject.activeSelf)
            StartCoroutine(SliderValue4);

        if (e.amount < 0.025)
        {
            this.BoxHappinessBlock.SetActive(false);
            this.BoxHungerBlock.SetActive(false);
            this.BoxHygieneBlock.SetActive(false);
            this.BoxFatigueBlock.SetActive(false);
        }
    }

    /// <summary>
    /// The latest target for each slider or image, keyed by the UnityEngine.Object. A coroutine
    /// that finds a different value here stops, so a newer call for the same control takes over. A
    /// newer call with an equal target leaves both coroutines running toward the same value.
    /// </summary>
    Dictionary<Object, float> fillTargets = new Dictionary<Object, float>();

    IEnumerator sliderValue(Slider slider, float endval)
    {
        fillTargets[slider] = endval;
        float last;

        // Each frame moves the slider Time.deltaTime * speed of the way toward endval until it
        // stops changing, then it is set to endval. A newer target for the same slider ends this one.
        do
        {
            yield return new WaitForEndOfFrame();
            if (fillTargets[slider] != endval)
                yield break;
            last = slider.value;
            slider.value = Mathf.Lerp(slider.value, endval, Time.deltaTime * speed);
        } while (slider.value != last);

        // Snaps to the exact target because moving a fraction of the remaining gap only approaches
        // it. For example, with a factor of 0.1 from 0 toward 100, the value goes 10, 19, 27.1 and
        // so on, until float steps stop changing it.
        slider.value = endval;
    }

    IEnumerator ImageValue(Image slider, float endval)
    {
        fillTargets[slider] = endval;
        float last;

        // This moves toward endval the same way as sliderValue, but it acts on
        // Image.fillAmount, which lies in 0..1.
        do
        {
            yield return new WaitForEndOfFrame();
            if (fillTargets[slider] != endval)
                yield break;
            last = slider.fillAmount;
            slider.fillAmount = Mathf.Lerp(slider.fillAmount, endval, Time.deltaTime * speed);
        } while (slider.fillAmount != last);

        slider.fillAmount = endval;
    }

    /// <summary>
    /// room is cast straight to TubiEnums.RoomType, so the int passed from the UI must match that
    /// enum's underlying values.
    /// </summary>
    public void OnRoomButtonClicked(int room)
    {
        if (GameMode_Base.Get() == null)
            return;

        HouseController houseModule = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));

        if (houseModule != null)
            houseModule.ChangeRoom((TubiEnums.RoomType)room);
    }

    /// <summary>
    /// Worked values: 24 gives red, 25 and 54.9 give orange, and 55 gives blue. The background tint
    /// and both sprites are always set together from one colour band.
    /// </summary>
    void ChangeStateNeeds(float _needFloat, Image[] needsImage, Image background)
    {
        if (_needFloat < 25.0F)
        {
            background.color = colorRed;
            needsImage[0].sprite = needsRedSprite[0];
            needsImage[1].sprite = needsRedSprite[1];
        }
        else if (_needFloat < 55.0F)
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
    /// The alert threshold sits inside the red band. For example, 20 gives red art with no alert,
    /// while 14 gives red art and the alert.
    /// </summary>
    void ActiveAlertNeeds(float _needFloat, GameObject needsAlertGo)
    {
        if (_needFloat < 15.0F)
        {
            needsAlertGo.SetActive(true);
        }
        else
        {
            needsAlertGo.SetActive(false);
        }
    }

    /// <summary>
    /// Sets which boxes and buttons show for each tutorial step, and passes HOME to DisableGUI in
    /// every listed step except Complete. Steps not listed leave visibility as it was. minigameBox
    /// is hidden first and comes back only in Complete while in the Playroom. Afterwards, the
    /// LevelUp room passes both HOME and TUBIINFO to DisableGUI, whatever the step.
    /// </summary>
    void UpdateTutorialState(TutorialUpdated e = null)
    {
        minigameBox.SetActive(false);
        ModuleBase houseModule = GameMode_Base.Get().GetModule(typeof(HouseController));


        TubiEnums.TutorialSteps currentTutorial = TutorialManager.GetCurrentTutorial();

        if (currentTutorial == TubiEnums.TutorialSteps.Hungry)
        {
            happinessBox.SetActive(false);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(false);
            fatigueBox.SetActive(false);
            tubiBox.SetActive(false);
            duelButton.SetActive(false);

            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.ShowXP)
        {
            happinessBox.SetActive(false);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(false);
            fatigueBox.SetActive(false);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);
            duelButton.SetActive(false);

            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);

            // XP is granted only on entering this step, with the amount computed by calcXP(0,
            // 100).
            if (currentTutorial != lastTutorialStep)
                DAO.characters.addXP(DAO.characters.currentChar, DAO.characters.calcXP(0, 100));

            // Invoke uses the method name, so renaming CompleteShowXP also requires updating this
            // string. After 2 s it advances the tutorial past ShowXP.
            Invoke("CompleteShowXP", 2f);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.ShowXPBladder)
        {
            happinessBox.SetActive(false);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(false);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);
            duelButton.SetActive(false);

            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);

            if (currentTutorial != lastTutorialStep)
                DAO.characters.addXP(DAO.characters.currentChar, DAO.characters.calcXP(0, 100));

            // Invoked by name, like the ShowXP branch. After 2 s it advances the tutorial past
            // ShowXPBladder.
            Invoke("CompleteShowXPBladder", 2f);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Hygiene ||
                 currentTutorial == TubiEnums.TutorialSteps.Bladder)
        {
            happinessBox.SetActive(false);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(false);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);
            duelButton.SetActive(false);

            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Happiness)
        {
            ShowHappiness();
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Acariciar)
        {
            happinessBox.SetActive(true);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(false);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);
            duelButton.SetActive(false);

            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Complete)
        {
            happinessBox.SetActive(true);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(true);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(true);
            duelButton.SetActive(true);

            // The minigame entry is shown only when the tutorial is Complete and the house is in
            // the Playroom.
            if (houseModule != null && (houseModule as HouseController).currentRoom == TubiEnums.RoomType.Playroom)
                minigameBox.SetActive(true);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Sleep)
        {
            happinessBox.SetActive(true);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(true);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);

            duelButton.SetActive(true);
            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        }
        else if (currentTutorial == TubiEnums.TutorialSteps.Despertarse)
        {
            happinessBox.SetActive(true);
            hungerBox.SetActive(true);
            hygieneBox.SetActive(true);
            fatigueBox.SetActive(true);
            tubiBox.SetActive(true);
            tubiBoxPlusButton.SetActive(false);

            duelButton.SetActive(true);
            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);

            TutorialManager.CheckTutorialState();
        }

        // Recorded after the branches, so the XP checks above compare against the step from the
        // previous call.
        lastTutorialStep = currentTutorial;

        // Runs after the step branches so that the LevelUp room overrides whatever they set.
        if (houseModule != null && (houseModule as HouseController).currentRoom == TubiEnums.RoomType.LevelUp)
        {
            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
            GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
        }

    }

    public void setInteractiveLevelButton(bool b)
    {
        tubiLevelButton.interactable = b;
    }

    /// <summary>
    /// Layout for the Happiness step. The fatigue box stays hidden while the duel button is shown,
    /// whereas the Acariciar step hides the duel button.
    /// </summary>
    void ShowHappiness()
    {
        happinessBox.SetActive(true);
        hungerBox.SetActive(true);
        hygieneBox.SetActive(true);
        fatigueBox.SetActive(false);
        tubiBox.SetActive(true);
        tubiBoxPlusButton.SetActive(false);
        duelButton.SetActive(true);

        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
    }

    public void hideStats()
    {
        happinessBox.SetActive(false);
        hungerBox.SetActive(false);
        hygieneBox.SetActive(false);
        fatigueBox.SetActive(false);
    }

    /// <summary>
    /// Disabling sets each transition to None, so the buttons' own disabled tint is not applied,
    /// and fades the four groups to 0.3 alpha instead. Enabling restores buttonsTransition and full
    /// alpha.
    /// </summary>
    public void interactableButtons(bool interactable)
    {
        interactable_b = interactable;
        if (interactable)
        {
            happinessButton.transition = buttonsTransition;
            hungerButton.transition = buttonsTransition;
            hygieneButton.transition = buttonsTransition;
            fatigueButton.transition = buttonsTransition;

            happinessAlpha.alpha = 1;
            hungerAlpha.alpha = 1;
            hygieneAlpha.alpha = 1;
            fatigueAlpha.alpha = 1;
        }
        else
        {
            happinessButton.transition = Selectable.Transition.None;
            hungerButton.transition = Selectable.Transition.None;
            hygieneButton.transition = Selectable.Transition.None;
            fatigueButton.transition = Selectable.Transition.None;

            happinessAlpha.alpha = .3f;
            hungerAlpha.alpha = .3f;
            hygieneAlpha.alpha = .3f;
            fatigueAlpha.alpha = .3f;
        }
        // This sets all four buttons, including the current room's button that
        // EstadosVisualesDeNeeds and OnRoomChanged turn off.
        happinessButton.interactable = interactable;
        hungerButton.interactable = interactable;
        hygieneButton.interactable = interactable;
        fatigueButton.interactable = interactable;
    }

    public void showStats()
    {
        happinessBox.SetActive(true);
        hungerBox.SetActive(true);
        hygieneBox.SetActive(true);
        fatigueBox.SetActive(true);
    }

    /// <summary>
    /// Target of the string-based Invoke in the ShowXPBladder branch of UpdateTutorialState.
    /// </summary>
    void CompleteShowXPBladder()
    {
        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowXPBladder);
    }

    /// <summary>
    /// Target of the string-based Invoke in the ShowXP branch of UpdateTutorialState.
    /// </summary>
    void CompleteShowXP()
    {
        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.ShowXP);
    }

    //Metodo que llama a las animaciones de info para PC
    public void ShowInfoNeeds(int room)
    {
        Debug.Log("ShowInfoNeeds");
        // Indices 0 to 3 select happiness, hunger, hygiene or fatigue, and other values do
        // nothing. The slider value is ceiled before formatting, so 42.1 shows as 43%. The other
        // info animations are rewound and paused.
        switch (room)
        {
            case 0:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.happinessSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, true);
                break;
            case 1:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.hungerSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, true);
                break;
            case 2:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.hygieneSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, true);
                break;
            case 3:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.fatigueSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, true);
                break;
        }
    }

    //Metodo que se llama para que se actualicen los textos
    void UpdateInfoNeeds(int room)
    {
        // Writes the same text as ShowInfoNeeds, but leaves the other animators as they are.
        switch (room)
        {
            case 0:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.happinessSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, false);
                break;
            case 1:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.hungerSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, false);
                break;
            case 2:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.hygieneSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, false);
                break;
            case 3:
                infoNeedsText[room].text = LocaleManager.formatNumber((long)Mathf.Ceil(this.fatigueSlider.value)) + "%";
                PlayAnimationCurrentRoom(room, false);
                break;
        }
    }

    //Metodo para poner las animaciones de info sobre la needs
    void PlayAnimationCurrentRoom(int room, bool disableOthers)
    {
        // Skipped entirely while ELORANK, INVENTORY, MANAGETUBI, MAP, WARDROPE or CHESTLOOT is
        // open, as reported by CanShowInfoNeeds.
        if (CanShowInfoNeeds())
        {
            // iteration counts every array slot, including null ones, so animator positions stay
            // aligned with the room indices.
            int iteration = 0;
            foreach (Animator anim in infoNeedsAnim)
            {
                if (anim != null)
                {

                    string animName = "anim@HUDNeedsInfoShow";

                    if (iteration == room)
                    {
                        anim.speed = 1.0f;
                        anim.Play(animName);
                    }
                    else if (disableOthers)
                    {
                        // Rewinds to the first frame of the show animation and freezes it with
                        // speed 0. The selected room's branch undoes this by setting speed back to
                        // 1.
                        anim.Play(animName, 0, 0f);
                        anim.speed = 0;
                    }
                }
                iteration = iteration + 1;
            }
        }
    }

    /// <summary>
    /// Any screen change rewinds and freezes every info animation, the same way the disableOthers
    /// branch does.
    /// </summary>
    public void OnScreenChange(ShowScreenEvent ev)
    {
        foreach (Animator anim in infoNeedsAnim)
        {
            if (anim != null)
            {

                string animName = "anim@HUDNeedsInfoShow";

                anim.Play(animName, 0, 0f);
                anim.speed = 0;
            }
        }
    }

    private bool CanShowInfoNeeds()
    {
        bool show = !GM.Get().IsScreenOpen(TubiEnums.GUIType.ELORANK) && !GM.Get().IsScreenOpen(TubiEnums.GUIType.INVENTORY)
        && !GM.Get().IsScreenOpen(TubiEnums.GUIType.MANAGETUBI) && !GM.Get().IsScreenOpen(TubiEnums.GUIType.MAP)
        && !GM.Get().IsScreenOpen(TubiEnums.GUIType.WARDROPE) && !GM.Get().IsScreenOpen(TubiEnums.GUIType.CHESTLOOT);

        return show;
    }


    void AnimStarAddXp(CharacterXP e)
    {
        // Like the need handlers, the XP coroutine is started only while this GameObject is
        // active.
        IEnumerator SliderValue = sliderxp(e.nextLevel);

        if (this.gameObject.activeSelf)
            StartCoroutine(SliderValue);
    }

    /// <summary>
    /// After a 0.2 s delay, fires CharacterLevelUp unless the player is in the StateUseBath state.
    /// In that case, or with no game mode or player, it sets nextlevel to true instead and fires
    /// nothing. With playSound, it waits for the level_reach clip plus 0.5 s, or 1.25 s when
    /// currentSound has no clip.
    /// </summary>
    IEnumerator ShowLevelUp(bool playSound = true)
    {
        yield return new WaitForSeconds(0.2f);

        CR_LevelUp_running = true;

        if (GameMode_Base.Get() != null && GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.getCurrentStateName() != StateUseBath.Name)
        {
            if (playSound)
            {
                SoundManager.playSound("level_reach", 0);
                yield return new WaitForEndOfFrame();
                if (SoundManager.currentSound.audio != null)
                    yield return new WaitForSeconds(SoundManager.currentSound.audio.length + 0.5f); // Esperamos a que acabe el sonido
                else
                    yield return new WaitForSeconds(1.25f);
            }
            else
                yield return new WaitForEndOfFrame();

            GameMode_EventManager.TriggerEvent(new CharacterLevelUp());

            // nextlevel ends false when the event was fired and true when it was held back.
            DAO.characters.nextlevel = false;
            CR_LevelUp_running = false;
        }
        else
        {
            DAO.characters.nextlevel = true;
            yield return new WaitForEndOfFrame();
            CR_LevelUp_running = false;
        }
    }

    /// <summary>
    /// Without a level-up, eases the bar toward the floored experience percent at a factor of 2 per
    /// second, stopping once the rounded bar reaches it. For example, going from 30 toward 45, it
    /// stops when the bar passes 44.5 and then snaps to 45. A bar already at or above the target
    /// jumps there at once. With nextLevel, the bar is set to 100, the filled effect is shown and
    /// ShowLevelUp starts unless one is running.
    /// </summary>
    IEnumerator sliderxp(bool nextLevel)
    {
        if (!nextLevel)
        {
            // The filled effect is turned off here, so it stays visible only until the next XP
            // gain that does not level up.
            tubiFilledXPEffect.SetActive(false);
            float xpmin = Mathf.Round(tubiLevelSlider.value);
            float xpmax = Mathf.Floor(DAO.characters.getCurrentExpereciencePercent() * 100);
            while (xpmin < xpmax)
            {
                yield return new WaitForEndOfFrame();
                tubiLevelSlider.value = Mathf.Lerp(tubiLevelSlider.value, xpmax, Time.deltaTime * 2);
                xpmin = Mathf.Round(tubiLevelSlider.value);
            }

            tubiLevelSlider.value = xpmax;
        }
        else
        {
            tubiLevelSlider.value = 100;
            if (!tubiFilledXPEffect.activeSelf)
                tubiFilledXPEffect.SetActive(true);
            if (!CR_LevelUp_running)
            {
                StartCoroutine(ShowLevelUp());
            }
        }
    }

    public void StartDuelButton()
    {
        // Ignored while a tutorial section is showing or before the tutorial is Complete.
        // Otherwise it only raises StartDuelEvent.
        if (TutorialSectionsManager.showingTutorial || TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
            return;

        GameMode_EventManager.TriggerEvent(new StartDuelEvent());
    }

    /// <summary>
    /// If fatigue is below the gb_minigame_sleep threshold, defaulting to 15, it offers the
    /// speed_minigame video instead of starting. Otherwise it applies a fixed -15 fatigue change,
    /// shows the loading scene and starts SceneLoad. Each path sends its own tracking event.
    /// </summary>
    public void OnButtonPlayJumper(){

        int limit_energy = 15;
        if (DAO.game_balance.getByid("gb_minigame_sleep") != null)
        {
            limit_energy = DAO.game_balance.getByid("gb_minigame_sleep").value;
        }

		if (DAO.characters.currentChar.fatigue < limit_energy) {

			UIAlertVideoAdd el = GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>();
			el.Init(TubiEnums.videoReward.speed_minigame);
			GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);

            Tracker.trackEvent("KPI", "JumperGame", "enter_not_enough_energy", 1f);

        } else {

            Tracker.trackEvent("KPI", "JumperGame", "enter", 1f);

            GameMode_Base.Get().PlayerStatus.modFatigue(DAO.characters.currentChar, -15f);

            GameMode_Base.Get().ShowSceneLoading();

            StartCoroutine(SceneLoad());
		}



    }

    /// <summary>
    /// StorePossibleQuit runs while this scene is still loaded. After 0.5 s, the Jumper scene
    /// replaces it through SceneManager.LoadScene's default single-scene mode.
    /// </summary>
    IEnumerator SceneLoad()
    {
        GameMode_Base.Get().DataManager.StorePossibleQuit();
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Jumper");
    }



}
