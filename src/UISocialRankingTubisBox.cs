/*
 * One box in the ranking grid. Init swaps the loading view for the active one, spawns the
 * character prefab under the shared container at the position computed by UISocialRanking.Fill,
 * dresses it by stage and sex, and moves it to the Tubi layer so only the ranking camera renders
 * it. The like state comes from local data: a daily cap and whether this character was already
 * liked today. The info button passes the character to the info panel and hides the ranking
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;




public class UISocialRankingTubisBox : MonoBehaviour
{
    [Header("Active Tubi Box")]
    [SerializeField] TextMeshProUGUI nameText;
    [Space(10)]
    [SerializeField] GameObject activeBox;
    [Space(10)]
    [SerializeField] RawImage tubiRawImage;
    [Space(10)]
    [SerializeField] Button tubiInfoButton;
    
    [SerializeField] Button likeButton;
    [SerializeField] TextMeshProUGUI liketext;
    [SerializeField] Button recogerButton;
    [SerializeField] Button regaloButton;

    [Header("Loading Tubi Box")]
    public GameObject loadingBox;

    /// <summary>
    /// Owned by this box and destroyed in its OnDestroy.
    /// </summary>
    public GameObject tubi;

    public GameObject TubiPrefab;

    SocialRankingResponse.character youtubi;

    public void Init(SocialRankingResponse.character _youtubi, int i, Vector2 position, Transform parenttubi)
    {
        
        loadingBox.SetActive(false);
        activeBox.SetActive(true);
        youtubi = _youtubi;
        nameText.text = youtubi.account_name;
        

        tubi = Instantiate(TubiPrefab, position, new Quaternion());


        // Cosmetics must come before CustomizeChar, because InstantiateCosmetics replaces
        // charCustom.
        InstantiateCosmetics(tubi, _youtubi.stage, _youtubi.sex);
       
        tubi.GetComponentInChildren<PlayerControler>().charCustom.CustomizeChar(youtubi.characters_id);
        // With worldPositionStays false, the spawn position becomes local to the container.
        tubi.transform.SetParent(parenttubi, false);
        tubi.SetLayerRecursively(LayerMask.NameToLayer("Tubi"));

        tubiInfoButton.onClick.RemoveAllListeners();
        tubiInfoButton.onClick.AddListener(delegate () { OnShowInfo(youtubi.characters_id); });

        int maxLikeperday = DB.DAO.game_balance.gb_socialranking_like_day.value;
        Debug.Log("ahi vamos pero esto llega aqui");
        int a = DB.DAO.character_likes.getLikesToday();
        Debug.Log("el numero de likes que he hecho hoy son:" + a);
        // Liking is enabled only under the daily cap and when this character has not been liked
        // today.
        if (DB.DAO.character_likes.getLikesToday() < maxLikeperday&& !DB.DAO.character_likes.getLikeperDay(youtubi.characters_id))
        {
            likeButton.interactable = true;
            likeButton.onClick.RemoveAllListeners();
            likeButton.onClick.AddListener(delegate () { Like(youtubi.characters_id); });
            liketext.text = youtubi.likes.ToString();
        }
        else
        {
            likeButton.interactable = false;
            
            if (DB.DAO.character_likes.getLikeperDay(youtubi.characters_id))
            {
                // When a like is recorded locally for today, one is added to the server count on
                // display.
                liketext.text = (youtubi.likes+1).ToString();
            }
            else
            {
                liketext.text = youtubi.likes.ToString();
            }
            
        }

        regaloButton.gameObject.SetActive(false);
        recogerButton.gameObject.SetActive(false);
        

    }

    void OnDestroy()
    {
        Destroy(tubi);
    }

    /// <summary>
    /// Stage 1 gives the egg, stage 2 the baby and stage 3 the adult male whatever the sex; for
    /// other stages, sex 1 gives male and anything else gives female. Any existing first child is
    /// destroyed before the new cosmetic is attached, and then charCustom and the animator are
    /// repointed to it.
    /// </summary>
    public void InstantiateCosmetics(GameObject tubi, int stage, int sex)
    {

        Transform cosmeticsPt = tubi.GetComponentInChildren<PlayerControler>().cosmeticsParent;

        if (cosmeticsPt.childCount > 0)
        {
            Destroy(cosmeticsPt.GetChild(0).gameObject);
        }

        GameObject cosmetic;

        if (stage == 1)
        {
            cosmetic = TSResources.PawnBodies.CosmeticsEgg.Instantiate();
        }
        else if (stage == 2)
        {
            cosmetic = TSResources.PawnBodies.CosmeticsBaby.Instantiate();
        } 
        else if (stage == 3)
        {
            cosmetic = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
        }
        else if (sex == 1)
        {
            cosmetic = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
        }
        else 
        {
            cosmetic = TSResources.PawnBodies.CosmeticsAdultFemale.Instantiate();
        }


        cosmetic.transform.localPosition = Vector3.zero;
        cosmetic.transform.SetParent(cosmeticsPt, false);
        tubi.GetComponentInChildren<PlayerControler>().charCustom = cosmetic.GetComponent<CharacterCustomizer>();
        tubi.GetComponentInChildren<AnimationManager>().m_animator = tubi.GetComponentInChildren<PlayerControler>().charCustom.animator;


    }

    /// <summary>
    /// Sets the panel's public fields, which its FillData reads, before showing it.
    /// </summary>
    private void OnShowInfo(int characterid)
    {
        Debug.Log("showing info tubi: character_id:"+characterid+ " tubi:"+tubi+" youtubi:"+youtubi);
        UISocialRanking_TubiInfoPanel script = GM.Get().GetGUI(TubiEnums.GUIType.SOCIALTUBIINFO).screen.GetComponent<UISocialRanking_TubiInfoPanel>();
        script.characterid = characterid;
        script.tubi = tubi;
        script.youtubi = youtubi;
        GM.Get().ShowGUI(TubiEnums.GUIType.SOCIALTUBIINFO);
        GM.Get().GetGUI(TubiEnums.GUIType.SOCIALRANK).screen.gameObject.SetActive(false);


    }
    /// <summary>
    /// Records the like locally and increments the shown number; unparsable text counts as 0, so it
    /// shows 1. Reaching the cap disables liking on every box.
    /// </summary>
    void Like(int characterid)
    {

        DB.DAO.character_likes.like(characterid);
        likeButton.interactable = false;
        
        
        int a = 0;
        int.TryParse(liketext.text, out a);
        liketext.text = (a + 1).ToString();
        int maxLikeperday = DB.DAO.game_balance.gb_socialranking_like_day.value;
        if (DB.DAO.character_likes.getLikesToday() >= maxLikeperday)
        {
           GM.Get().GetGUI(TubiEnums.GUIType.SOCIALRANK).screen.GetComponent<UISocialRanking>().disableLikes();
        }

        
    }

    public void disablelike()
    {
        likeButton.interactable = false;
    }
}
