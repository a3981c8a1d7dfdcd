/*
 * Fills one evolution card for a character: a country flag and a localized name from its youtuber
 * entry, then one portrait column per evolution stage. The character's 1-based stage is compared
 * with each 0-based column index. Columns up to the current stage are unlocked, later columns show
 * a lock and the required level, and the current column is marked and enlarged. Every array must
 * be at least as long as tubiEvolutionGo.
 */
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UITubiManagerEvolutionBox : MonoBehaviour
{
    [Header("Tubi Info")]
    [SerializeField]
    private Image regionImage;
    [SerializeField]
    private TextMeshProUGUI nameText;

    [Header("Evolution Info")]
    [SerializeField]
    private GameObject[] tubiEvolutionGo;
    [SerializeField]
    private GameObject[] currentImageGo;
    [SerializeField]
    private GameObject[] lockImageGo;
    [SerializeField]
    private Image[] tubiImage;
    [SerializeField]
    private TextMeshProUGUI[] levelReqText;

    private Vector3 normalTubiScale = new Vector3(1f, 1f, 1f);
    /// <summary>
    /// The current stage's column is drawn 10% larger than the others.
    /// </summary>
    private Vector3 currentTubiScale = new Vector3(1.1f, 1.1f, 1.1f);

    public void InitChar(Ccharacters cchar)
    {
        Cyoutuber_list youtuber = DAO.youtuber_list.getByid(cchar.youtubers_list_id);

        regionImage.sprite = DAO.youtuber_list.GetYoutuberCountryFlag(youtuber);
        nameText.text = LocaleManager.getLiteral(youtuber.name);

        // For example, stage 3 gives 2: columns 0 to 2 are unlocked, column 2 is marked as
        // current, and columns 3 onward are locked.
        int stageReq = cchar.stage - 1;
        for (int i = 0; i < tubiEvolutionGo.Length; i++)
        {
            if (stageReq >= i)
            {
                lockImageGo[i].SetActive(false);
                tubiImage[i].gameObject.SetActive(true);
            }
            else
            {
                lockImageGo[i].SetActive(true);
                tubiImage[i].gameObject.SetActive(false);

                // Only columns 2, 3 and 4 read a balance value. Any other locked column shows
                // level 1.
                int requiredLvl = 1;
                if (i == 2) requiredLvl = DAO.game_balance.gb_evolve_2.value;
                else if (i == 3) requiredLvl = DAO.game_balance.gb_evolve_3.value;
                else if (i == 4) requiredLvl = DAO.game_balance.gb_evolve_4.value;

                levelReqText[i].text = LocaleManager.getLiteral("_ui_level_needed", "level", "" + requiredLvl);
            }
            if (stageReq == i)
            {
                currentImageGo[i].SetActive(true);
                tubiEvolutionGo[i].transform.localScale = currentTubiScale;
            }
            else
            {
                currentImageGo[i].SetActive(false);
                tubiEvolutionGo[i].transform.localScale = normalTubiScale;
            }
            // A portrait is set on every column, locked ones included. The stage enum value is the
            // column index plus one.
            tubiImage[i].sprite = DAO.youtuber_list.GetCharacterPortrait(youtuber.id, (TubiEnums.CharStage)(i + 1));
        }
    }

}
