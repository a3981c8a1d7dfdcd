/*
 * Shows the elo ranking: FillData resets the screen and asks the server for a ranking of the whole
 * game or of the player's tier, and processRanking builds the view from the reply. The player's
 * own row is placed by elo, the first three entries fill the podium, the rest become UIRankingItem
 * rows, and a coroutine then centres the list on the player's row or scrolls to the top. Podium
 * buttons request a user profile, and ProcessUserProfile fills the UIProfile screen before showing
 * it. Update rewrites the season text and remaining time every frame.
 */
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using TMPro;

public class UIRanking : UIScreenBase
{
    #region rankingPodiumVariables

    /// <summary>
    /// Serializable so the podium slots can be set up in the inspector; processRanking writes
    /// entries 0 to 2 whenever the list has that many, so Podium needs at least three.
    /// </summary>
    [System.Serializable]
    public struct itemPodium
    {
        public TextMeshProUGUI nameText;
        public TextMeshProUGUI duelPointsText;
        public Button profileButton;
    }
    [Header("Tubi Info")]

    public itemPodium[] Podium;
    
    #endregion


    #region rankingListVariables
    
    [Header("Parent List")]
    [SerializeField] private Transform parentRankingList;
    
    [SerializeField] private Image localButtonActive;
    [SerializeField] private Image globalButtonActive;
    
    [SerializeField] private TextMeshProUGUI seasonText;
    [SerializeField] private TextMeshProUGUI remainingSeason;
    
    /// <summary>
    /// Per-request state that FillData resets and processRanking writes: the server's position for
    /// the player, whether the player was found in the returned list, and the row the scroll
    /// coroutine centres on.
    /// </summary>
    private int positionTubi = 0;
    private bool tubiInRanking = false;
    private RectTransform targetItem;
    #endregion

    #region tierVariables
    
    [Header("Tier Button")]
    [SerializeField] private Button tierButton;

    /// <summary>
    /// Chooses the scope of the request in FillData: true sends tier 0, false sends the player's
    /// own tier.
    /// </summary>
    private bool isGlobalRanking = true;
    #endregion

    public void setGlobalRanking()
    {
        isGlobalRanking = true;
        FillData();
    }

    public void setLocalRanking()
    {
        isGlobalRanking = false;
        FillData();
    }
    
    public override void FillData()
    {
        // Every scroll movement calls OnSelectionChange.
        parentRankingList.parent.GetComponent<ScrollRect>().onValueChanged.AddListener(OnSelectionChange);

        ServerEloRanking ranking = new ServerEloRanking();
        ranking.acc = (int)TubiEnums.ServerRequests.EloRanking;
        ranking.amount = DAO.game_balance.gb_pvpranking_list_num.value;
        
        if (isGlobalRanking)
        {
            // Tier 0 requests the global ranking; the local view sends the tier computed from the
            // player's current elo.
            ranking.tier = 0;
            localButtonActive.gameObject.SetActive(false);
            globalButtonActive.gameObject.SetActive(true);
        }
        else
        {
            ranking.tier = DAO.accounts.getTier(DAO.accounts.userAccount.elo);
            localButtonActive.gameObject.SetActive(true);
            globalButtonActive.gameObject.SetActive(false);
        }
            
        
        GameMode_Base.Get().ActionManager.SendToServer(ranking, processRanking);
        
        foreach (itemPodium podium in Podium)
        {
            if (podium.nameText)
                podium.nameText.text = string.Empty;

            if (podium.duelPointsText)
                podium.duelPointsText.text = string.Empty;
        }
        
        positionTubi = 0;
        tubiInRanking = false;
        targetItem = null;
        
        // Old rows are removed so that a refresh, such as a switch between global and local,
        // starts from an empty list.
        parentRankingList.destroyAllChildren();

        TubiEnums.TutorialSteps currentStep = TutorialManager.GetCurrentTutorial();
        // While a tutorial is unfinished, a temporary tutorial message is hidden if its screen is
        // loaded.
        if (currentStep != TutorialSteps.Complete)
        {
            CanvasLoader tutorialLoader = GM.Get().GetGUI(GUIType.TUTORIALMESSAGE);

            if (tutorialLoader != null)
            {
                tutorialLoader.screen.GetComponent<UITutorialBocadillo>().HideTempMessage();
            }
        }
        
        TutorialSectionsManager.startTutorial(TutorialSections.Ranking, this);
        setRemainingTime();
        tierButton.onClick.AddListener(RankingTierWindow);
    }

    private void setRemainingTime()
    {
        seasonText.text = "<color=#00B7FF>" + LocaleManager.getLiteral(ServerController._instance.season.name_key, "num_season",
            ServerController._instance.season.season_num.ToString()) + "</color> ";
        
        remainingSeason.text =
            GameMode_Base.Get().DataManager.getSeasonRemainingTime();
    }

    private void RankingTierWindow()
    {
        GM.Get().ShowGUI(GUIType.ELORANKTIER);
    }

    void Update()
    {
        setRemainingTime();
    }

    public void OnSelectionChange(Vector2 value)
    {
        // Scrolling sets ServerController's currentSessionExpireTime to 0.
        ServerController._instance.currentSessionExpireTime = 0;
    }
    
    public void processRanking(string response, bool ok)
    {

        if (ok && response != null)
        {
            EloRankingResponse ranking = ServerController.Decode<EloRankingResponse>(response);
            if (ranking.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                positionTubi = ranking.position;

                int tubiElo = DAO.accounts.userAccount.elo;

                for (int i = 0; i < ranking.ranking.Count; i++)
                {
                    // ranking and cranking are parallel lists, with an account and a character at
                    // each index, so the player is removed from both at the same index to keep
                    // them aligned.
                    if (ranking.ranking[i].id == DAO.accounts.userAccount.id)
                    {
                        ranking.ranking.Remove(ranking.ranking[i]);
                        ranking.cranking.Remove(ranking.cranking[i]);
                        tubiInRanking = true;
                        break;
                    }
                }

                if (tubiInRanking)
                {
                    // The player is reinserted before the first entry with lower elo; if no entry
                    // is lower, at the end of the list.
                    for (int i = 0; i <= ranking.ranking.Count; i++)
                    {
                        // With elos 1500, 1400, 1200 and a player at 1300, the loop stops at i = 2
                        // and the player becomes third; an equal elo isn't lower, so ties place
                        // the player after the matching entries.
                        if (i == ranking.ranking.Count || tubiElo > ranking.ranking[i].elo)
                        {
                            ranking.ranking.Insert(i, DAO.accounts.userAccount);
                            // The local account's current character is inserted, not the one the
                            // server sent.
                            ranking.cranking.Insert(i, DAO.characters.currentChar);
                            positionTubi = ranking.position;
                            break;
                        }
                    }
                }

                for (int i = 0; i < ranking.ranking.Count; i++)
                {

                    // The first three places go to the podium and get no list row, so targetItem
                    // stays null when the player is among them and the list scrolls to the top.
                    if (i < 3)
                    {
                        Caccounts podiumUser = ranking.ranking[i];

                        Podium[i].nameText.text = podiumUser.nickname;
                        Podium[i].duelPointsText.text = podiumUser.elo.ToString();
                        
                        Podium[i].profileButton.onClick.RemoveAllListeners();
                        // podiumUser is declared inside the loop, so each button's closure keeps
                        // its own account; RemoveAllListeners stops handlers from piling up across
                        // refreshes.
                        Podium[i].profileButton.onClick.AddListener(()=>
                        {
                            showprofile(podiumUser);
                        });
                    }
                    else
                    {
                        GameObject itemRanking =
                            TSResources.GUI.Ranking.GUI_Ranking_Item.Instantiate();
                        itemRanking.transform.SetParent(parentRankingList, false);
                        // Rows show one-based ranks: index 3 displays 4.
                        itemRanking.GetComponent<UIRankingItem>().Init(ranking.ranking[i], ranking.cranking[i], i + 1);
                        
                        if (ranking.ranking[i].id == DAO.accounts.userAccount.id)
                        {
                            targetItem = itemRanking.GetComponent<RectTransform>();                                
                        }
                    }
                }

                // When the returned list didn't contain the player, an extra row is appended at
                // the end. The global view shows the server's position; the local view passes -1,
                // which UIRankingItem displays as "-".
                if (!tubiInRanking)
                {
                    GameObject itemRanking =
                        TSResources.GUI.Ranking.GUI_Ranking_Item.Instantiate();
                    itemRanking.transform.SetParent(parentRankingList, false);
                    itemRanking.GetComponent<UIRankingItem>().Init(DAO.accounts.userAccount, DAO.characters.currentChar,
                        isGlobalRanking? positionTubi:-1);
                    targetItem = itemRanking.GetComponent<RectTransform>();
                }
            }
            else
            {
                Debug.LogError("Error en los datos" + response);
            }
        }
        else
        {
            // A failed or empty reply shows an alert and closes the screen.
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false,
                null);
            Debug.Log("No hay sesion, servidor no Disponible.");
            CloseScreen();
        }

        // The coroutine is started by name, so renaming setScrollPosition stops it from running
        // without a compile error; it also runs after the error branch.
        StartCoroutine("setScrollPosition");
    }

    IEnumerator setScrollPosition()
    {
        // Waiting for the end of the frame lets the new rows be laid out before their position is
        // used; with no target, the list snaps to its top.
        yield return new WaitForEndOfFrame();
        if(targetItem != null)
        {
            parentRankingList.parent.GetComponent<ScrollRectCenterOnItem>().CenterOnItem(targetItem);
        }
        else
        {
            parentRankingList.parent.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0, 1);
        }
    }
    
    private void showprofile(Caccounts ac)
    {
        // Requests the full profile of a podium account by id and userid; the reply goes to
        // ProcessUserProfile.
        ServerUserProfile server=new ServerUserProfile();
        server.acc=(int)TubiEnums.ServerRequests.UserProfile;
        server.account_id=ac.id;
        server.userid=ac.userid;
        GameMode_Base.Get().ActionManager.SendToServer(server, ProcessUserProfile);
    }
    
    public void ProcessUserProfile(string response, bool ok)
    {
        if (ok && response != null)
        {
            Debug.Log("antes decode");
            UserProfileResponse profile=ServerController.Decode<UserProfileResponse>(response);
            Debug.Log("despues decode num_characters" + profile.num_characters);
            if (profile.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                
                // The profile screen is filled before it is shown; an error code only logs the
                // response.
                GM.Get().GetGUI(TubiEnums.GUIType.USERPROFILE).screen.GetComponent<UIProfile>().fill(profile);
                GM.Get().ShowGUI(TubiEnums.GUIType.USERPROFILE);
            }
            else
            {
                Debug.LogError("Error:" + response);
            }
        }
        else
        {
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false,
                null);
            Debug.Log("No hay sesion, servidor no Disponible.");
        }
    }

    public override void ShowData()
    {
    }
    public override void CloseScreen()
    {
        base.CloseScreen();
    }

    void OnEnable()
    {
        // Waits for the end of the frame, then starts the ranking tutorial only if that section
        // isn't complete; FillData calls startTutorial without that check.
        StartCoroutine(startTutorial());
    }

    private IEnumerator startTutorial()
    {
        yield return new WaitForEndOfFrame();

        if (!TutorialSectionsManager.isSectionComplete(TutorialSections.Ranking))
        {
            TutorialSectionsManager.startTutorial(TutorialSections.Ranking, this);
        }
    }
}
