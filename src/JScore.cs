/*
 * Fills the end-of-game panel: the coin reward and last score come in as strings, the record comes
 * from DB.DAO, and LocaleManager formats all three.
 */
using TMPro;
using UnityEngine;

public class JScore : MonoBehaviour
{
    [Header("Info Reward")]
    public TextMeshProUGUI rewardText;
    [Header("Score")]
    public TextMeshProUGUI recordScoreText;
    public TextMeshProUGUI lastScoreText;

    public void init(string lastscore, string coins)
    {
        rewardText.text = LocaleManager.formatNumber(coins);
        lastScoreText.text = LocaleManager.formatNumber(lastscore);
        recordScoreText.text = LocaleManager.formatNumber(DB.DAO.jumper_score.getMaxScore());
    }
}
