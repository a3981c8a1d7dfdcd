/*
 * Detail panel for one character, opened from a ranking box that first sets characterid, tubi and
 * youtubi. FillData renders that character through a camera found under the tubi into a new
 * RenderTexture, then shows its level, name, likes and follow state. Likes are stored locally
 * only. Follow and unfollow are sent to the server, and the local follow record changes only on an
 * Ok response. CloseScreen reactivates the ranking screen and detaches the camera.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class UISocialRanking_TubiInfoPanel : UIScreenBase
{
    [Header("Filter Panel")]
    [SerializeField] TextMeshProUGUI Name;
    [SerializeField] TextMeshProUGUI liketext;
    [SerializeField] TextMeshProUGUI Followtext;

    [SerializeField] Button genLikeButton;
    [SerializeField] Button genFollowingButton;

    [Header("Social Panels")]
    [SerializeField] TextMeshProUGUI LevelText;
    [SerializeField] RawImage TubiImage;
    [SerializeField] TextMeshProUGUI Desc;
    [SerializeField] RectTransform parentTrans;
    public GameObject TubiPrefab;
    public GameObject tubi;
    public SocialRankingResponse.character youtubi;
    public int characterid;
    RenderTexture texture;
    public override void FillData()
    {
        int width = (int)TubiImage.rectTransform.rect.width;
        int height = (int)TubiImage.rectTransform.rect.height;

        if (texture != null)
        {
            texture.Release();
        }
        texture = new RenderTexture(width, height, 0);
        // Passing true includes inactive cameras, since the camera is only enabled on the next
        // line.
        tubi.GetComponentInChildren<Camera>(true).targetTexture = texture;
        tubi.GetComponentInChildren<Camera>(true).gameObject.SetActive(true);
        TubiImage.texture = texture;

        LevelText.text = youtubi.level.ToString();
        Name.text = youtubi.name;

        if (DB.DAO.character_likes.getLikeperDay(youtubi.characters_id))
        {
            liketext.text = (youtubi.likes + 1).ToString();
        }
        else
        {
            liketext.text = youtubi.likes.ToString();
        }

        int maxLikeperday = DB.DAO.game_balance.gb_socialranking_like_day.value;
        // Unlike the ranking box, this only checks the daily cap, not whether this character was
        // already liked today.
        if (DB.DAO.character_likes.getLikesToday() < maxLikeperday)
        {
            genLikeButton.interactable = true;
            genLikeButton.onClick.RemoveAllListeners();
            genLikeButton.onClick.AddListener(delegate () { Like(characterid); });
        }
        else
        {
            genLikeButton.interactable = false;
        }


        genFollowingButton.interactable = true;
        genFollowingButton.onClick.RemoveAllListeners();
        genFollowingButton.onClick.AddListener(delegate () { Follow(characterid); });
        // The label reflects the local follow record, not a server query.
        if (DB.DAO.character_follow.getBycharacterid(characterid) == null)
        {
            Followtext.text = LocaleManager.getLiteral("_ui_social_startfollow");
        }
        else
        {
            Followtext.text = LocaleManager.getLiteral("_ui_social_stopfollow");
        }


    }

    public override void ShowData()
    {
    }
    /// <summary>
    /// Picks start or stop from the local record; the record itself changes only in the response
    /// callbacks.
    /// </summary>
    void Follow(int characterid)
    {
        if (DB.DAO.character_follow.getBycharacterid(characterid) == null)
        {
            ServerSocialStartFollowing c = new ServerSocialStartFollowing();
            c.acc = (int)TubiEnums.ServerRequests.SocialStartFollow;
            c.characterid = characterid;
            GameMode_Base.Get().ActionManager.SendToServer(c, onStartFollowResponse);
        }
        else
        {
            ServerSocialStopFollowing c = new ServerSocialStopFollowing();
            c.acc = (int)TubiEnums.ServerRequests.SocialStopFollow;
            c.characterid = characterid;
            GameMode_Base.Get().ActionManager.SendToServer(c, onStopFollowResponse);
        }
    }

    void Like(int characterid)
    {
        
        DB.DAO.character_likes.like(characterid);
        Debug.Log("interactable false por aca");
        genLikeButton.interactable = false;
        // The count is derived from youtubi.likes, not from the current label text.
        liketext.text = (youtubi.likes + 1).ToString();

    }
    /// <summary>
    /// Restores the ranking screen and turns off the tubi's camera before the base close runs.
    /// </summary>
    public override void CloseScreen()
    {
        GM.Get().GetGUI(TubiEnums.GUIType.SOCIALRANK).screen.gameObject.SetActive(true);
        tubi.GetComponentInChildren<Camera>(true).gameObject.SetActive(false);
        tubi.GetComponentInChildren<Camera>(true).targetTexture = null;

        CloseScreen(false);
    }

    void onStopFollowResponse(string response, bool ok)
    {
        if (ok && response != null)
        {
            FollowResponse r = ServerController.Decode<FollowResponse>(response);
            if (r.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                int ok1 = r.ok;
                // The record is deleted only if it still exists.
                if (DB.DAO.character_follow.getBycharacterid(characterid) != null)
                {
                    DB.DAO.character_follow.Delete(DB.DAO.character_follow.getBycharacterid(characterid));

                    Followtext.text = LocaleManager.getLiteral("_ui_social_startfollow");
                }

            }
            else
            {
                Debug.LogError("Error en el envio del follow" + response);
            }
        }
        else
        {
            Debug.Log("No hay sesion, servidor no Disponible.");
        }
    }
    void onStartFollowResponse(string response, bool ok)
    {
        if (ok && response != null)
        {
            FollowResponse r = ServerController.Decode<FollowResponse>(response);
            if (r.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                int ok1 = r.ok;
                // Guards against saving a duplicate record; the account id is taken from youtubi.
                if (DB.DAO.character_follow.getBycharacterid(characterid) == null)
                {
                    DB.Ccharacter_follow newcharacterfollow = new DB.Ccharacter_follow();
                    newcharacterfollow.characterid = characterid;
                    newcharacterfollow.accountid = youtubi.account_id;
                    DB.DAO.character_follow.save(newcharacterfollow);
                    Followtext.text = LocaleManager.getLiteral("_ui_social_stopfollow");
                }
            }
            else
            {
                Debug.LogError("Error en el envio del follow" + response);
            }
        }
        else
        {
            Debug.Log("No hay sesion, servidor no Disponible.");
        }




    }

}
