/*
 * Shows a social screen with three tabs (trending, following, followers), each listing characters
 * from a server response in rows of four boxes. FillData builds placeholder rows that fill the
 * screen height, wires the tab buttons and requests the trending list. Each response callback
 * decodes the list, caches it and passes it to Fill. Fill replaces the placeholders with real
 * boxes, and each box spawns a 3D character under a shared container. An orthographic camera
 * created by CreateContainer renders those characters into a RenderTexture shown in a RawImage,
 * and the scroll callbacks move that camera vertically so the rendered characters stay in step
 * with the scrolled list.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;
using TMPro;

public class UISocialRanking : UIScreenBase
{
    [Header("Filter Panel")]
    [SerializeField] Button trendingButton;
    [SerializeField] Button followingButton;
    [SerializeField] Button followersButton;

    [Header("Social Panels")]
    [SerializeField] GameObject trendingGo;
    [SerializeField] GameObject followingGo;
    [SerializeField] GameObject followersGo;
    
    [Space(10)]
    [SerializeField] Transform trendingParentTrans;
    [SerializeField] Transform followingParentTrans;
    [SerializeField] Transform followersParentTrans;

    [Space(10)]
    [SerializeField] TextMeshProUGUI followingLimitText;
    [SerializeField] TextMeshProUGUI followersLimitText;
    
    /// <summary>
    /// Replaced on every Fill; the previous texture is released first.
    /// </summary>
    [SerializeField] RenderTexture texture;
    [SerializeField] RawImage tubisRawImage;
    [SerializeField] GameObject Container;
    [SerializeField] GameObject Camera;
    [SerializeField] Transform parentTubis;
    /// <summary>
    /// Placeholder rows and boxes built by Createpretubis; they show while a request is pending and
    /// are moved between tab parents.
    /// </summary>
    List<GameObject> PreTubiGroupList;
    List<GameObject> PreTubiBoxList;

    [SerializeField] RectTransform ListTransformTrending;
    [SerializeField] RectTransform ListTransformFollowing;
    [SerializeField] RectTransform ListTransformFollower;
    /// <summary>
    /// Rows and boxes from the latest Fill; Destroytubis removes them before the next Fill.
    /// </summary>
    List<GameObject> TubisGroupList;
    List<GameObject> TubisBoxList;
    /// <summary>
    /// Set only when CreateContainer builds the camera; ChangeValues offsets its y.
    /// </summary>
    Vector3 camerastartpos;
    /// <summary>
    /// Row count of the last Fill; Createpretubis declares its own local rownum, so only Fill
    /// writes this field.
    /// </summary>
    int rownum;
   
    /// <summary>
    /// Cached responses per tab; null means the next click on that tab sends a new request.
    /// </summary>
    SocialRankingResponse saveranking;
    SocialRankingResponse savefollowers;
    SocialRankingResponse savefollowing;
  

    public override void FillData()
    {
        // Placeholders must exist before any Fill, since Fill derives grid spacing from
        // PreTubiBoxList entries 0, 1 and 4.
        Createpretubis();

        // Clearing listeners first keeps repeated FillData calls from stacking handlers.
        trendingButton.onClick.RemoveAllListeners();
        trendingButton.onClick.AddListener(delegate () { onTrendingClick(); });
        
        followingButton.onClick.RemoveAllListeners();
        followingButton.onClick.AddListener(delegate () { onFollowingClick(); });
        
        followersButton.onClick.RemoveAllListeners();
        followersButton.onClick.AddListener(delegate () { onFollowerClick(); });

        //por defecto esta la de trending.


        followingLimitText.text = LocaleManager.getLiteral("_ui_social_following");
        followersLimitText.text = LocaleManager.getLiteral("_ui_social_followers");

        // The first request is for trending; processSocialRanking fills trendingParentTrans with
        // the result.
        ServerSocialRanking rankingRequest = new ServerSocialRanking();
        rankingRequest.acc = (int)TubiEnums.ServerRequests.SocialRanking;
        GameMode_Base.Get().ActionManager.SendToServer(rankingRequest, processSocialRanking); 

    }

    public override void ShowData()
    {
    }

    /// <summary>
    /// Adds rows of four placeholder boxes until the summed row height passes the screen height.
    /// Example: height 1000 and row height 300 keep rows at 300, 600 and 900 (12 boxes); the fourth
    /// row reaches 1200, so its group is destroyed and the loop ends.
    /// </summary>
    void Createpretubis()
    {
        PreTubiBoxList = new List<GameObject>();
        PreTubiGroupList = new List<GameObject>();
        int width = (int)GM.Get().GetGUI(TubiEnums.GUIType.SOCIALRANK).screen.GetComponent<RectTransform>().rect.width;
        int height = (int)GM.Get().GetGUI(TubiEnums.GUIType.SOCIALRANK).screen.GetComponent<RectTransform>().rect.height;

        bool maxpreloading = false;
        bool creategrid = true;
        GameObject group=null;
        int rownum = 0;
        int tubinum = 0;
        while (!maxpreloading)
        {
            GameObject tubibox = Instantiate((Resources.Load("GUI/SocialRanking/GUI_SocialRanking_TubisBox", typeof(GameObject)))) as GameObject;
            
            if (creategrid)
            {
                group = Instantiate((Resources.Load("GUI/SocialRanking/GUI_SocialRanking_TubisGroupList", typeof(GameObject)))) as GameObject;
                group.transform.SetParent(trendingParentTrans, false);
                group.SetActive(true);
                creategrid = false;

                // Row height comes from the loading image inside the box prefab, so that prefab's
                // size sets how many rows are made.
                int tubiheight = (int)tubibox.GetComponent<UISocialRankingTubisBox>().loadingBox.GetComponentInChildren<Image>().gameObject.GetComponent<RectTransform>().rect.height;
                rownum += tubiheight;
                if (rownum > height)
                {
                    maxpreloading = true;
                    Destroy(group);
                    continue;
                }
                else
                {
                    PreTubiGroupList.Add(group);
                    tubinum = 0;
                }
            }
            
            tubibox.transform.SetParent(group.transform, false);
            // tubinum counts boxes in the current row; after the fourth (index 3) the next pass
            // starts a new row and resets it to 0.
            if (tubinum == 3)
            {
                creategrid = true;
            }

            if (rownum> height)
            {
                maxpreloading = true;
            }

            PreTubiBoxList.Add(tubibox);

            tubinum++;
        }
    }

   
    /// <summary>
    /// Trending reuses its cached response when one exists; otherwise FillAll requests it again.
    /// </summary>
    void onTrendingClick()
    {
        Debug.Log("trending");
        trendingGo.SetActive(true);
        followingGo.SetActive(false);
        followersGo.SetActive(false);

        FillAll(saveranking, processSocialRanking, trendingParentTrans, TubiEnums.social.ranking);
    }

    void onFollowingClick()
    {
        Debug.Log("Following");
        trendingGo.SetActive(false);
        followingGo.SetActive(true);
        followersGo.SetActive(false);
        // Clearing the cache makes the following tab request fresh data on every click.
        savefollowing = null;
        FillAll(savefollowing, processSociaFollowing, followingParentTrans, TubiEnums.social.following);
    }

    void onFollowerClick()
    {
        Debug.Log("Follower");
        trendingGo.SetActive(false);
        followingGo.SetActive(false);
        followersGo.SetActive(true);
        FillAll(savefollowers, processSocialFollowers, followersParentTrans, TubiEnums.social.follower);
    }

    /// <summary>
    /// With a cached response it fills at once. Otherwise it moves the placeholder rows under this
    /// tab's parent so they show while the request chosen by type is pending; _callback then
    /// decodes the response and calls Fill.
    /// </summary>
    public void FillAll(SocialRankingResponse rankingResponse, System.Action<string, bool> _callback, Transform ParentTrans, TubiEnums.social type)
    {
        if (rankingResponse == null)
        {
            ChangepreTubisParent(ParentTrans);
            switch (type)
            {
                case TubiEnums.social.ranking:
                    ServerSocialRanking rankingRequest = new ServerSocialRanking();
                    rankingRequest.acc = (int)TubiEnums.ServerRequests.SocialRanking;
                    GameMode_Base.Get().ActionManager.SendToServer(rankingRequest, _callback);
                    break;
                case TubiEnums.social.follower:
                    ServerSocialFollower followerRequest = new ServerSocialFollower();
                    followerRequest.acc = (int)TubiEnums.ServerRequests.SocialFollower;
                    GameMode_Base.Get().ActionManager.SendToServer(followerRequest, _callback);
                    break;
                case TubiEnums.social.following:
                    ServerSocialFollowing followingRequest = new ServerSocialFollowing();
                    followingRequest.acc = (int)TubiEnums.ServerRequests.SocialFollowing;
                    GameMode_Base.Get().ActionManager.SendToServer(followingRequest, _callback);
                    break;
            }


        }
        else
        {
            Fill(rankingResponse.ranking, ParentTrans);
        }
    }



    /// <summary>
    /// Transport failures are ignored here, with no alert as in processSocialRanking.
    /// </summary>
    void processSociaFollowing(string response, bool ok)
    {
 
        if (ok && response != null)
        {
            savefollowing = ServerController.Decode<SocialRankingResponse>(response);
            if (savefollowing.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                Fill(savefollowing.ranking, followingParentTrans);
            }
        }
    }

    void processSocialFollowers(string response, bool ok)
    {
        if (ok && response != null)
        {
            // A response with a non-Ok code clears the cache, so the next click on this tab
            // requests again.
            savefollowers = ServerController.Decode<SocialRankingResponse>(response);
            if (savefollowers.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                Fill(savefollowers.ranking, followersParentTrans);
            }
            else
            {
                savefollowers = null;
            }
        }
    }

    /// <summary>
    /// Only this callback shows an alert when the request fails or returns no response.
    /// </summary>
    void processSocialRanking(string response, bool ok)
    {
        if (ok && response != null)
        {
            saveranking = ServerController.Decode<SocialRankingResponse>(response);
            if (saveranking.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                Fill(saveranking.ranking, trendingParentTrans);
                
            }
            else
            {
                Debug.Log("Error:" + response);
                saveranking = null;
            }

        }
        else
        {
            // si el servidor no esta disponible vamos a mostrar un mensaje que esta fuera de servicio
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                                    LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"),
                                    LocaleManager.getLiteral("_ui_accept"), 
                                    false, null);

        }

    }




    /// <summary>
    /// The steps run in order: make sure the camera exists, hide the placeholders, then destroy the
    /// previous real boxes. Spacing is read from placeholders 0 and 1 (same row) and the parents of
    /// 0 and 4 (rows one and two), so at least five placeholders are required.
    /// </summary>
    public void Fill(List<SocialRankingResponse.character> ranking, Transform ParentTrans)
    {
        CreateContainer();
        Activatepretubis(false);
        Destroytubis();
        int widht = (int)tubisRawImage.rectTransform.rect.width;
        int height = (int)tubisRawImage.rectTransform.rect.height;

        float distancex = PreTubiBoxList[1].transform.GetComponent<RectTransform>().anchoredPosition.x - PreTubiBoxList[0].transform.GetComponent<RectTransform>().anchoredPosition.x;
        float distancey = PreTubiBoxList[0].transform.parent.GetComponent<RectTransform>().anchoredPosition.y - PreTubiBoxList[4].transform.parent.GetComponent<RectTransform>().anchoredPosition.y; 
        TubisBoxList = new List<GameObject>();
        TubisGroupList = new List<GameObject>();
        GameObject group =null;
        rownum = 0;

        // Both labels get the same count, whatever tab is being filled.
        followingLimitText.text = LocaleManager.getLiteral("_ui_social_following") + ": " + ranking.Count;
        followersLimitText.text = LocaleManager.getLiteral("_ui_social_followers") + ": " + ranking.Count;
        
        for (int i = 0; i < ranking.Count; i++)
        {
            // Every fourth entry starts a new row; 10 entries give 3 rows holding 4, 4 and 2
            // boxes.
            if (i % 4 == 0)
            {
                group = Instantiate((Resources.Load("GUI/SocialRanking/GUI_SocialRanking_TubisGroupList", typeof(GameObject)))) as GameObject;
                group.transform.SetParent(ParentTrans, false);
                group.SetActive(true);
                TubisGroupList.Add(group);
                rownum++;
            }
            GameObject tubibox = Instantiate((Resources.Load("GUI/SocialRanking/GUI_SocialRanking_TubisBox", typeof(GameObject)))) as GameObject;
            tubibox.transform.SetParent(group.transform, false);

            float orthographicsize = Camera.GetComponent<Camera>().orthographicSize;
            // Converts UI pixel spacing to camera world units. orthographicSize*2 is the view
            // height, and multiplying by width/height gives the view width. Example: size 30,
            // width 800, height 600 gives a view 80 units wide; distancex 200 is a quarter of 800,
            // so columns are 20 units apart. Entry i=5 lands at column 1, row 1 (integer
            // division).
            Vector2 position = new Vector2((i%4) *(orthographicsize * 2) * widht / height *(distancex/widht), -(i/4)*(orthographicsize*2)* widht / height* (distancey / widht) );

            tubibox.GetComponent<UISocialRankingTubisBox>().Init(ranking[i], i, position, parentTubis);

           
            TubisBoxList.Add(tubibox);
        }
        //para alinear en el centro cuando solo hay un tubi seria al medio si hay mas de un tubi se alinea a la izquierda;
        float x=0f;
        // A single entry is centered in its row; with more entries the rows stay left aligned.
        if (TubisBoxList.Count == 1)
        {
            group.GetComponent<GridLayoutGroup>().childAlignment = TextAnchor.UpperCenter;
        }

        if (TubisBoxList.Count > 1)
        {
            // x is the world distance between the first two characters, i.e. one column step.
            x = TubisBoxList[1].GetComponent<UISocialRankingTubisBox>().tubi.transform.position.x - TubisBoxList[0].GetComponent<UISocialRankingTubisBox>().tubi.transform.position.x;
        }
        //para centrar la posicion de la camara desde la posicion del primer tubi y  y sumandole la mitad de la distancia de uno a otro + rectangulo que no aparezca;
        if (TubisBoxList.Count >=1 )
        {
            // x*2 - x/2 equals 1.5 steps, the midpoint of columns 0 to 3, so the camera centers on
            // the four columns; with one entry x is 0 and it centers on that character.
            Camera.transform.position = new Vector3(TubisBoxList[0].GetComponent<UISocialRankingTubisBox>().tubi.transform.position.x + x*2f - x/2f, -16f, -15f);
        }

        // The new texture matches the RawImage size, so a resized image gets a matching render.
        if (texture != null)
        {
            texture.Release();
        }
        texture = new RenderTexture(widht, height, 0);
        Camera.GetComponent<Camera>().targetTexture = texture;

        tubisRawImage.texture = texture;
        tubisRawImage.gameObject.SetActive(true); ;
        return; 
    }

  

    /// <summary>
    /// Each box destroys its own character; the container and camera were made by CreateContainer.
    /// </summary>
    void OnDestroy()
    {
        Destroytubis();
        Destroy(Container);
        Destroy(Camera);
    }

    /// <summary>
    /// Safe to call before the first Fill; Fill sets both lists together, so the group list is
    /// assumed present whenever the box list is.
    /// </summary>
    void Destroytubis()
    {
        if (TubisBoxList != null)
        {
            for (int i=0; i<TubisBoxList.Count; i++)
            {
                Destroy(TubisBoxList[i]);
            }
            TubisBoxList.Clear();
            for (int i = 0; i < TubisGroupList.Count; i++)
            {
                Destroy(TubisGroupList[i]);
            }
            TubisGroupList.Clear();
        }
      
    }

    /// <summary>
    /// Does nothing until Createpretubis has run.
    /// </summary>
    void Activatepretubis(bool active)
    {
        if (PreTubiBoxList != null)
        {
            for (int i = 0; i < PreTubiGroupList.Count; i++)
            {
                PreTubiGroupList[i].SetActive(active);
            }
            for (int i = 0; i < PreTubiBoxList.Count; i++)
            {
                PreTubiBoxList[i].SetActive(active);
            }
        }
    }

    /// <summary>
    /// Scroll callbacks ignore the position argument and read the anchored position of their tab's
    /// list instead.
    /// </summary>
    public void onChangeTrendingValue(Vector2 position)
    {

        ChangeValues(ListTransformTrending);
    }

    public void onChangeFollowingValue(Vector2 position)
    {
        ChangeValues(ListTransformFollowing);
    }

    public void onChangeFollowerValue(Vector2 position)
    {

        ChangeValues(ListTransformFollower);
    }

    void ChangeValues(RectTransform ListTransform)
    {
  
        float orthographicsize = Camera.GetComponent<Camera>().orthographicSize;
        int widht = (int)tubisRawImage.rectTransform.rect.width;
        int height = (int)tubisRawImage.rectTransform.rect.height;
        

        // Uses the same pixel-to-world scale as Fill. Example: size 30, width 800, height 600,
        // list y 300 gives 60*800/600*(300/800) = 30, so the camera sits 30 units below its start.
        float yposition = orthographicsize * 2 * widht / height * (ListTransform.anchoredPosition.y/ widht);
        Camera.transform.localPosition = new Vector3(Camera.transform.localPosition.x, camerastartpos.y - yposition, Camera.transform.localPosition.z);

    }

   

    /// <summary>
    /// Builds the container and camera only once, guarded by the Camera field. The culling mask
    /// limits rendering to the Tubi layer, which each box sets on its character, and parentTubis is
    /// pointed at the new container.
    /// </summary>
    public void CreateContainer()
    {
        if (Camera == null)
        {
            Container = new GameObject("Container");
            Camera = new GameObject("Camera");
            Camera camera = Camera.AddComponent<Camera>();

            camera.clearFlags = CameraClearFlags.SolidColor;
            camera.cullingMask = 1 << LayerMask.NameToLayer("Tubi");
            camera.orthographic = true;
            camera.orthographicSize = 30f;
            camera.nearClipPlane = -15f;
            camera.farClipPlane = 65f;
            Camera.transform.position = new Vector3(0f, -16f, -15f);
            camerastartpos = camera.transform.position;
            parentTubis = Container.transform;
        }
       

    }

    /// <summary>
    /// Only the rows are moved; the placeholder boxes follow as their children.
    /// </summary>
    void ChangepreTubisParent(Transform newparent)
    {
        if (PreTubiBoxList != null)
        {
            for (int i = 0; i < PreTubiGroupList.Count; i++)
            {
                PreTubiGroupList[i].transform.SetParent(newparent, false);
            }

        }
    }

    /// <summary>
    /// Called by a box once the daily like limit is reached; it needs a prior Fill so that
    /// TubisBoxList exists.
    /// </summary>
    public void disableLikes()
    {
        for (int i = 0; i < TubisBoxList.Count; i++)
        {
            TubisBoxList[i].GetComponent<UISocialRankingTubisBox>().disablelike();
        }
    }
}
