/*
 * Builds the grid card for one owned character: its name, level, a stage portrait, and a mood
 * slider with a face icon. The view button stores the character on the info screen and then shows
 * that screen. The visit button forwards the character to the manager screen's Visit. A null
 * character produces a placeholder with no click listeners.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DB;

public class UITubiManagerTubiBox : MonoBehaviour
{

    [Header("Tubi Info")]
    [SerializeField]
    private Image tubiImage;
    [SerializeField]
    private Image moodImage;
    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI levelText;
    [Space(10)]
    [SerializeField]
    private Slider moodSlider;
    [Space(10)]
    [SerializeField]
    private Button viewButton;
    [SerializeField]
    private Button visitButton;

    [Space(10)]
    [SerializeField]
    private Sprite moodSprite01;
    [SerializeField]
    private Sprite moodSprite02;
    [SerializeField]
    private Sprite moodSprite03;
    [SerializeField]
    private Sprite moodSprite04;
    [SerializeField]
    private Sprite moodSprite05;
    [SerializeField]
    private Sprite moodSprite06;
    [SerializeField]
    private Sprite defaultSpriteEmpty;

    public void Init(Ccharacters character)
    {
        if (character == null)
        {
            nameText.text = "-";
            levelText.text = "-";
            // Listeners are cleared in both branches so that a box set up again never keeps
            // callbacks for an earlier character.
            viewButton.onClick.RemoveAllListeners();
            visitButton.onClick.RemoveAllListeners();

            moodSlider.normalizedValue = 0;
            tubiImage.sprite = defaultSpriteEmpty;
            moodImage.gameObject.SetActive(false);
        }
        else
        {
            nameText.text = LocaleManager.getLiteral(DAO.youtuber_list.getByid(character.youtubers_list_id).name);
            levelText.text = character.level.ToString();
            viewButton.onClick.RemoveAllListeners();
            viewButton.onClick.AddListener(() => OnShowDetail(character));
            visitButton.onClick.RemoveAllListeners();
            visitButton.onClick.AddListener(() => OnClickVisit(character));

            int level = DAO.accounts.userAccount.elo;

            // The mood value is clamped to 0–100 and scaled to the slider's 0–1 range: 130 becomes
            // 1.0 and -5 becomes 0. The face icon is chosen from the clamped value.
            float moodValue = DAO.proactivity_reward.calculateProactivityValue(character);
            moodValue = Mathf.Clamp(moodValue, 0, 100);
            moodSlider.normalizedValue = moodValue / 100;

            tubiImage.sprite = DAO.youtuber_list.GetCharacterPortrait(character.youtubers_list_id, (TubiEnums.CharStage)character.stage);
            moodImage.sprite = DAO.characters.GetCharacterMoodFaceIcon(moodValue);
            moodImage.gameObject.SetActive(true);
        }
    }

    private void OnClickVisit(Ccharacters character)
    {
        // The manager screen is looked up through GM on every click rather than kept in a field.
        UITubiManager guiTubiManager = (UITubiManager)GM.Get().GetGUI(TubiEnums.GUIType.MANAGETUBI).screen;
        guiTubiManager.Visit(character);
    }


    private void OnShowDetail(Ccharacters character)
    {
        UITubiManagerTubiInfo guiTubiInfo = (UITubiManagerTubiInfo)GM.Get().GetGUI(TubiEnums.GUIType.MANAGEINFOTUBI).screen;
        // The character is stored before the screen is shown, so whatever the info screen fills
        // from it refers to this character.
        guiTubiInfo.setCharacter(character);
        GM.Get().ShowGUI(TubiEnums.GUIType.MANAGEINFOTUBI);


    }
}
