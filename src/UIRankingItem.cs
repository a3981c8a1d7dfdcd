/*
 * Fills one ranking row: Init writes the position, nickname and elo, links the profile button to
 * DAO.accounts.showprofile, picks a tier sprite, and marks and enlarges the local account's row.
 */
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRankingItem : MonoBehaviour
{
    [Header("Tubi Info")]
    [SerializeField] private TextMeshProUGUI positionText;
    [SerializeField] private TextMeshProUGUI nameText;
    [SerializeField] private TextMeshProUGUI duelPointsText;
    
    [Space(10.0f)]
    [SerializeField] private Image EloImage;
    [SerializeField] private Button profileButton;
    
    [Space(10.0f)]
    [SerializeField] private Image UserImage;
    
    [Space(10.0f)]
    [SerializeField] private Sprite[] rankSprite;

    public void Init(Caccounts ac, Ccharacters c, int position)
    {
        // Zero or negative positions, such as the -1 that UIRanking passes in its local view,
        // display "-".
        if (position > 0)
        {
            positionText.text = position.ToString();
        }
        else
        {
            positionText.text = "-";            
        }
        nameText.text = ac.nickname;
        duelPointsText.text = ac.elo.ToString();
        profileButton.onClick.RemoveAllListeners();
        profileButton.onClick.AddListener(() =>
        {
            DAO.accounts.showprofile(ac);
        });
            
        EloImage.sprite = GetEloImage(ac.elo);

        if (ac.id == DAO.accounts.userAccount.id)
        {
            UserImage.gameObject.SetActive(true);
            GetComponent<LayoutElement>().minHeight = 180;
        }
        else
        {
            UserImage.gameObject.SetActive(false);
        }
    }    
    public Sprite GetEloImage(int elo)
    {
        // Tiers map to sprites one-based and clamped: with four sprites, tier 0 uses sprite 0 and
        // tier 6 uses sprite 3. rankSprite must not be empty.
        int temp = DAO.accounts.getTier(elo);    
        temp = Mathf.Clamp(temp, 1, rankSprite.Length);
        return rankSprite[temp-1];
    }


}
