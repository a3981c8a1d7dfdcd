/*
 * Shows every tier as a page of a horizontal scroll snap, opening on the player's tier. FillData
 * creates one UIPreDuelTierPanel copy per tier row and keeps the last copy in tierPanelGo.
 * ArrowsRefresh passes that panel the current page, hides the arrow at either end, and hides the
 * back button while the player's tier is shown. TierButton returns to that page after the frame
 * ends, and it and ArrowsRefresh need FillData to have set ac, num_tiers and tierPanelGo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI.Extensions;
using TMPro;
using UnityEngine.UI;
using DB;
using UnityEngine.EventSystems;

public class UIRankingTier : UIScreenBase
{
    [Header("Tier Panel")]
    public Transform parentTiers;
    public UIPreDuelTierPanel tierPanel;
    public TextMeshProUGUI timeRemaing;
    public UnityEngine.UI.Extensions.HorizontalScrollSnap scrollSnap;
    public Button backToTier;
    Caccounts ac;

    private int num_tiers;
    private GameObject tierPanelGo;

    public override void FillData()
    {   
        ac = DAO.accounts.userAccount;

        timeRemaing.gameObject.SetActive(true);
        timeRemaing.text = GameMode_Base.Get().DataManager.getSeasonRemainingTime();
        List<Ctiers_list> tiers = DAO.tiers_list.fill();
        int tierIndex = DAO.accounts.getTier(ac.elo);
        num_tiers = tiers.Count;

        Debug.Log(tiers.Count);
        for (int i = 0; i < tiers.Count; i++)
        {
            // Each copy is parented without keeping its world position, added to the scroll snap,
            // then initialised with its index, the account, the player's tier and its tier row.
            tierPanelGo = GameObject.Instantiate(tierPanel.gameObject, new Vector3(0,0,0), Quaternion.identity);
            tierPanelGo.gameObject.transform.SetParent(parentTiers, false);
            scrollSnap.AddChild(tierPanelGo, false);
            tierPanelGo.GetComponent<UIPreDuelTierPanel>().Init(i, ac, tierIndex, tiers[i]);
        }
        

        scrollSnap.InitialiseChildObjectsFromScene();
        scrollSnap.UpdateVisible();
        scrollSnap.MovementScale = false;
        // Tiers are treated as one-based here: tier 1 opens page 0.
        scrollSnap.StartingScreen = DAO.accounts.getTier(ac.elo) - 1;
        scrollSnap.CurrentPage = scrollSnap.StartingScreen;
        ArrowsRefresh();
    }

    
    public override void ShowData()
    {
    }
    
    public void ArrowsRefresh()
    {   
        tierPanelGo.GetComponent<UIPreDuelTierPanel>().RefreshTier(scrollSnap.CurrentPage);
        scrollSnap.NextButton.SetActive(true);
        scrollSnap.PrevButton.SetActive(true);

        // At most one arrow is hidden per call: the first page hides Prev, and otherwise the last
        // page hides Next.
        if (scrollSnap.CurrentPage == 0)
        {
            scrollSnap.PrevButton.SetActive(false);
        }
        else if (scrollSnap.CurrentPage == num_tiers - 1)
        {
            scrollSnap.NextButton.SetActive(false);
        }

        if (scrollSnap.CurrentPage == DAO.accounts.getTier(ac.elo) - 1)
        {
            backToTier.gameObject.SetActive(false);
        }
        else
        {
            backToTier.gameObject.SetActive(true);
        }
    }

    public void TierButton()
    {
        int index = DAO.accounts.getTier(ac.elo) - 1;
        StartCoroutine(WaitOneFrame(index));
    }

    IEnumerator WaitOneFrame(int index)
    {
        yield return new WaitForEndOfFrame();
        // Runs after the end of the frame before switching pages.
        scrollSnap.GoToScreen(index);
    }
    public override void CloseScreen()
    {
        // Disables the ELORANKTIER screen through GM instead of calling base.CloseScreen.
        GM.Get().DisableGUI(GUIType.ELORANKTIER);
    }
    
    
}
