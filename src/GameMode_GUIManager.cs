/*
 * Creates, caches, opens and destroys the game's GUI screens, keyed by GUIType. GetGUI spawns a
 * generic canvas and the screen's prefab on first request, stores the canvas in LoadedScreens and
 * pushes its type onto the LoadedScreensOrder stack. ShowGUI opens a loaded screen, and DisableGUI
 * destroys it and removes it from both collections. Init has to run as a coroutine to start the
 * offer-popup timer and subscribe to StateLockedEvent, and OnDestroy removes that subscription.
 * The other methods are alert shortcuts, visibility checks and helpers for EventSystem focus.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using TubiEnums;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GameMode_GUIManager : MonoBehaviour
{
    #region VARIABLES
	
	
	/// <summary>
	/// Maps each GUIType to the prefab it is spawned from. GetGUI returns null for any type that is
	/// not in this table.
	/// </summary>
	private Dictionary<GUIType, TypeSafe.PrefabResource> ScreenResources = new Dictionary<GUIType, TypeSafe.PrefabResource> 	{ 
		{GUIType.HUD, 							TSResources.GUI.HUD.GUI_HUD}, 
		{GUIType.HOME, 							TSResources.GUI.Home.GUI_Home},
		{GUIType.CONTEXTUAL,					TSResources.GUI.Contextual.GUI_CONTEXTUAL},
		{GUIType.SPLASHSCREEN,					TSResources.GUI.SplashScreen.GUI_SplashScreen},
		{GUIType.SHOWER,					 	TSResources.GUI.Shower.GUI_Shower},
		{GUIType.TUTORIALMESSAGE,				TSResources.GUI.Tutorial.GUI_Tutorial_Bocadillo},
		{GUIType.KITCHEN,						TSResources.GUI.Kitchen.GUI_Kitchen},
		{GUIType.ALERTTEXT,						TSResources.GUI.Alerts.GUI_AlertText},
		{GUIType.WARDROPE,						TSResources.GUI.Wardrope.GUI_Wardrope},
		{GUIType.INVENTORY,						TSResources.GUI.Inventory.GUI_Inventory},
		{GUIType.MAP,							TSResources.GUI.Map.GUI_Map},
		{GUIType.ROOMDESIGN,					TSResources.GUI.RoomDesign.GUI_RoomDesign},
		{GUIType.TUBIINFO,						TSResources.GUI.TubiInfo.GUI_TubiInfo},
		{GUIType.MANAGETUBI,					TSResources.GUI.TubiManager.GUI_TubiManager},
		{GUIType.MANAGEINFOTUBI,				TSResources.GUI.TubiManager.GUI_TubiManager_TubiInfo},
		{GUIType.SOCIALRANK,					TSResources.GUI.SocialRanking.GUI_SocialRanking},
		{GUIType.SOCIALTUBIINFO,				TSResources.GUI.SocialRanking.GUI_SocialRanking_TubiInfoPanel},
		{GUIType.CONFIRMPURCHASEHARD,			TSResources.GUI.Alerts.GUI_AlertHardCoin},
		{GUIType.CONFIRMPURCHASEHARDUNLOCK,		TSResources.GUI.Alerts.GUI_AlertHardCoinUnlock},
		{GUIType.CARDMANAGER,					TSResources.GUI.CardsManager.GUI_CardsManager},
		{GUIType.CARDINFO,						TSResources.GUI.CardInfo.GUI_CardInfo},
		{GUIType.CARDSDUEL,						TSResources.GUI.DuelViewer.GUI_DuelViewer},
		{GUIType.DECKSELECTOR,					TSResources.GUI.DeckSelector.GUI_DeckSelector},
		{GUIType.DUELWAITING,					TSResources.GUI.Matching.GUI_Matching},
		{GUIType.SETUPSCREEN,					TSResources.GUI.Options.GUI_Options},
		{GUIType.PROACTIVITY,					TSResources.GUI.Proactivity.GUI_Proactivity},
		{GUIType.CHESTLOOT,						TSResources.GUI.ChestLoot.GUI_ChestLoot},
		{GUIType.SELECTTUBI,					TSResources.GUI.SelectTubi.GUI_SelectTubi},
		{GUIType.CARDSDUELINTRO,				TSResources.GUI.DuelViewer.GUI_DuelIntro},
		{GUIType.ALERTINPUT,					TSResources.GUI.Alerts.GUI_AlertInput},
		{GUIType.TUBICARDINFO,					TSResources.GUI.TubiCardInfo.GUI_TubiCardInfo},
		{GUIType.STORE,							TSResources.GUI.Store.GUI_Store},
		{GUIType.IAPSSTOREALERTSOFT,			TSResources.GUI.Store.GUI_StoreAlertSoftCoin},
		{GUIType.IAPSSSTOREALERTCHEST,			TSResources.GUI.Store.GUI_StoreAlertChest},
		{GUIType.ENDDUELWIN,					TSResources.GUI.DuelViewer.GUI_DuelWin},
		{GUIType.ENDDUELLOSE,					TSResources.GUI.DuelViewer.GUI_DuelDefeat},
		{GUIType.ENDDUELDRAW,					TSResources.GUI.DuelViewer.GUI_DuelDraw},
		{GUIType.ENDDUELREWARD,					TSResources.GUI.DuelViewer.GUI_DuelReward},
		{GUIType.UPGRADELEVEL,					TSResources.GUI.LevelUp.GUI_LevelUp},
		{GUIType.ELORANK,						TSResources.GUI.Ranking.GUI_Ranking},
		{GUIType.ELORANKTIER,					TSResources.GUI.Ranking.GUI_Ranking_Tier},
		{GUIType.USERPROFILE,					TSResources.GUI.Profile.GUI_Profile},
		{GUIType.ALERTVIDEOADD,                 TSResources.GUI.Alerts.GUI_AlertVideoAdd},
		{GUIType.USERPROFILEEXTENDED,			TSResources.GUI.UserProfile.GUI_UserProfile},
		{GUIType.DUELCHAT,						TSResources.GUI.DuelViewer.GUI_DuelChat},
		{GUIType.NOTIFICATION,					TSResources.GUI.UserProfile.GUI_MessageInside},
		{GUIType.CARDUPGRADE,					TSResources.GUI.CardUpgrade.GUI_CardUpgrade},
		{GUIType.BOCADILLOIDEA,					TSResources.GUI.Tutorial.GUI_Bocadillo_Ideas},
		{GUIType.PREDUEL,						TSResources.GUI.PreDuel.GUI_PreDuel},
		{GUIType.STOREALERTSALE,				TSResources.GUI.Store.GUI_StoreAlertSale},
		{GUIType.OFFERALERT,					TSResources.GUI.Alerts.GUI_AlertSales},
		{GUIType.RATEAPP,						TSResources.GUI.Alerts.GUI_AlertReviewApp},
		{GUIType.SEASONREWARD,					TSResources.GUI.SeasonReward.GUI_SeasonReward},
		{GUIType.ADDFRIENDS,					TSResources.GUI.Friends.GUI_Friends},
		{GUIType.ALERTDUELFRIEND,				TSResources.GUI.Alerts.GUI_AlertDuelFriend},
		{GUIType.VISITHOUSE,					TSResources.GUI.VisitHouse.GUI_VisitHouse},
		{GUIType.ANOTHERHOUSE,					TSResources.GUI.AnotherHouse.GUI_AnotherHouse},
		{GUIType.PRESENT,						TSResources.GUI.Alerts.GUI_Visit_Present},
		{GUIType.TUBIBOT,						TSResources.GUI.TubiBot.GUI_TubiBot},
		{GUIType.MINIGAMES,						TSResources.GUI.MiniGames.GUI_MiniGames},
	};
	
	
	
	/// <summary>
	/// Holds the instantiated canvases. A type present here is loaded, but its screen may still be
	/// hidden.
	/// </summary>
	private Dictionary<GUIType, CanvasLoader> LoadedScreens = new Dictionary<GUIType, CanvasLoader>();
	/// <summary>
	/// Records the order in which screens were created, with the most recent on top. GetGUI and
	/// DisableGUI keep it in step with LoadedScreens.
	/// </summary>
	private Stack<GUIType> LoadedScreensOrder = new Stack<GUIType>();
	
	
	
    #endregion
	//-----------------------------------------------------------------------------
    #region FUNCTIONS
	
	
	// *************************************************************************
	public IEnumerator Init()
	{
		// Checks the offer timer every 60 seconds for as long as this component's coroutines keep
		// running.
		StartCoroutine(UpdateOfferPopup());
		// Closes the contextual screen whenever a state lock is raised. The matching removal is in
		// OnDestroy.
		GameMode_EventManager.AddListener<StateLockedEvent>(OnStateLocked);
		yield return null;
	}
	
	
	// *************************************************************************
	public void Update()
	{
	}
	
	
    // *************************************************************************
	private void OnDestroy()
	{
		GameMode_EventManager.RemoveListener<StateLockedEvent>(OnStateLocked);
	}
	
	
	
	// *************************************************************************
	public CanvasLoader GetGUI(GUIType guiType)
	{
		// Returns a cached screen even if it is closed, so each type has at most one instance.
		if(LoadedScreens.ContainsKey(guiType))
			return LoadedScreens[guiType];
		
		// The alert helpers below dereference the result directly, so they depend on their types
		// being in the table.
		if(! ScreenResources.ContainsKey(guiType))
			return null;
		
		CanvasLoader canvasLoader  = TSResources.GUI.Canvas.GUI_Generic_Canvas.CheckAndSpawn<CanvasLoader>("canvas loader for "+guiType.ToString());
		canvasLoader.name = "GUI_Canvas_"+guiType.ToString();
		canvasLoader.Initialize();
		
		TypeSafe.PrefabResource prefab = ScreenResources[guiType];
		UIScreenBase screen = prefab.CheckAndSpawn<UIScreenBase>("screen "+guiType.ToString());
		screen.SetSortingLayer ();
		screen.guiType = guiType;
		
		// The screen spawns inactive and only becomes visible through its Open call, made by
		// ShowGUI or an alert helper.
		screen.gameObject.SetActive(false);
		
		// The ContainsKey check above ensures Add never sees a duplicate key.
		LoadedScreens.Add(guiType,canvasLoader);		
		LoadedScreensOrder.Push(guiType);
		// Links the screen to its canvas. Every other method reaches the screen through
		// canvasLoader.screen.
		canvasLoader.SetScreenCanvasData(screen);

		return canvasLoader;
	}
	
	
	
	// *************************************************************************
	public CanvasLoader GetNearGUI(out GUIType gui)
	{
			// Picks the open non-HUD screen with the highest sorting layer, breaking ties by the
			// highest orderInLayer. For open screens at (2,5), (2,7) and (3,0), the one at (3,0)
			// wins. Because the search starts at (0,0), a screen at layer 0 with order 0 is never
			// chosen.
			int lay=0;
			int or=0;

			CanvasLoader opencanvas = null;
			foreach (CanvasLoader screen in LoadedScreens.Values)
			{
				if (screen.screen.IsOpen())
				{
					int sl = (int)screen.screen.GetComponent<UIScreenBase>().sortingLayerEnum;
					int ol = screen.screen.GetComponent<UIScreenBase>().orderInLayer;
					if (screen.screen.GetComponent<HUD>())
			        {
						continue;
					}
					Debug.Log ("nombre de la pantalla:"+screen.screen.name+ " sortinglayer  "+sl + " orderlayer: " + ol);
					if (lay<sl)
			        {
                        opencanvas = screen;
                        lay = sl;
						or=ol;
					}
					else if (lay==sl && or<ol)
					{
						opencanvas = screen;
						lay = sl;
						or=ol;
					}
				}
			}
		// Looks up the key for the chosen canvas. When nothing qualified, opencanvas is null, no
		// pair matches, and gui becomes default(GUIType).
		gui = LoadedScreens.Where(x=>x.Value == opencanvas).FirstOrDefault().Key;
		return opencanvas;
	}

	
	
	// *************************************************************************
	public void ShowGUI(GUIType guiType)
	{
		// Loads the screen if needed. Opening happens only for a mapped type whose screen is not
		// already open.
		CanvasLoader canvasLoader = GetGUI(guiType);
		
		//We want to switch on the gui if it wasn't on
		if(canvasLoader != null && !canvasLoader.screen.IsOpen())
		{
			// Only track events different to home, hud and tubi info
			if(guiType != GUIType.HOME && guiType != GUIType.HUD && guiType != GUIType.TUBIINFO)
				Tracker.trackEvent("GUI", "Open", guiType.ToString());
			
			canvasLoader.screen.Open();
		}
	}

	
	// *************************************************************************
	public void DisableGUI(GUIType guiType)
	{
		// Destroys the canvas instead of hiding it, so the next GetGUI for this type spawns a
		// fresh instance.
		if(LoadedScreens.ContainsKey(guiType))
		{
			Dispose(LoadedScreens[guiType]);
			LoadedScreens.Remove(guiType);
			RemoveFromLoadedScreenOrder(guiType);
		}
	}
	
	
	
	// *************************************************************************
	public bool IsScreenOpen(GUIType guiType)
	{
		// Checks only whether the screen is loaded. It returns true for a screen spawned by GetGUI
		// that was never opened.
		return LoadedScreens.ContainsKey(guiType);
	}
	
	
	
	// *************************************************************************
	private void RemoveFromLoadedScreenOrder(GUIType guiType)
	{
		// Pops entries until the target is found and buffers the others. Re-pushing them keeps
		// their order: from bottom to top, [A,B,C,D] minus B becomes [A,C,D]. If the target is
		// absent, the stack is rebuilt unchanged.
		Stack<GUIType> tempStack = new Stack<GUIType>(LoadedScreensOrder.Count);	
		bool closedScreen = false;
		while (!closedScreen && LoadedScreensOrder.Count > 0)
		{
			GUIType GUI = LoadedScreensOrder.Pop();
			if (GUI == guiType)
			{
				closedScreen = true;
			}
			else
			{
				tempStack.Push(GUI);
			}
		}
		
		foreach(GUIType o in tempStack)
		{
			LoadedScreensOrder.Push(o);
		}
	}
	
	
    // *************************************************************************	
    public void CloseLastOpenedGUIRequest()
	{
		// Starts at the top of the stack and looks for the first loaded screen the user may close.
		// That screen's type stays on the stack, and if no screen qualifies, nothing is closed.
		Stack<GUIType> tempStack = new Stack<GUIType>(LoadedScreensOrder.Count);
		
		bool closedScreen = false;
		while(!closedScreen && LoadedScreensOrder.Count > 0)
		{
			GUIType GUI = LoadedScreensOrder.Peek();
			// A type with no cached canvas, or a screen that refuses user closing, is skipped and
			// buffered.
			if(LoadedScreens.ContainsKey(GUI) && LoadedScreens[GUI].screen.UserCanCloseIt)
			{
				closedScreen = true;
				LoadedScreens[GUI].screen.CloseScreen();
			}
			else
			{
				tempStack.Push(LoadedScreensOrder.Pop());
			}
		}
		
		// Restores the skipped entries in their original order, using the same re-push as
		// RemoveFromLoadedScreenOrder.
		foreach(GUIType o in tempStack)
		{
			LoadedScreensOrder.Push(o);
		}
	}
	
	
    // *************************************************************************	
	private void Dispose(System.Object o)
	{
		// Destroys the GameObject that owns the given component, and only when the cast component
		// and its GameObject both compare non-null.
		if(o != null && (Component)o != null && (Component)o != null && ((Component)o).gameObject != null)
		{
			Destroy(((Component)o).gameObject);
			o = null;
		}
	}
    // *************************************************************************
	void OnStateLocked(StateLockedEvent e)
	{
		// Destroys the contextual screen through DisableGUI, which also removes it from the cache
		// and the order stack.
		DisableGUI(GUIType.CONTEXTUAL);
	}
    // *************************************************************************
	IEnumerator UpdateOfferPopup()
    {
		// Runs while the active game mode is GameMode_House. The stored offer timestamp defaults
		// to the current server time. On the first pass the default equals now, so it is saved and
		// the countdown starts.
		while (true)
		{
			if(GameMode_Base.Get() is GameMode_House)
            {
				long server_time = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
				long last_offer_time = Convert.ToInt64(DB.DAO.account_config.getConfigEntry("offer_popup_time", server_time.ToString()));
				// Also true when a stored value happens to equal now, in which case the same value
				// is rewritten.
				if (last_offer_time == server_time)
					DB.DAO.account_config.setConfigEntry("offer_popup_time", server_time.ToString());
				// The balance value is multiplied by 3600 and compared in the units GetTime
				// returns. With a value of 24, the flag is raised once the gap reaches 86400, and
				// the timestamp then resets.
				if ( (server_time - last_offer_time) >= DB.DAO.game_balance.gb_popup_daily_offer_time.value * 3600)
				{
					StateIdle.showOffersPopup = true;
					DB.DAO.account_config.setConfigEntry("offer_popup_time", server_time.ToString());
				}
			}
			yield return new WaitForSeconds(60.0f);
		}
	}
	
	//Alert method--------------------------------------------------------
	// *************************************************************************	
	public void ShowAlert(string title, string message, bool hasCancelButton, UIAlertText.OnButtonPressed callback)
	{
		// Passes a null accept text, leaving the button label up to UIAlertText.
		ShowAlert(title, message, null, hasCancelButton, callback);
	}
	// *************************************************************************	
	public void ShowAlert(string title, string message, string acceptText, bool hasCancelButton, UIAlertText.OnButtonPressed callback)
	{
		// Every text alert shares the single cached ALERTTEXT screen, so a second call before it
		// closes overwrites the first call's content.
		CanvasLoader alert = GetGUI(GUIType.ALERTTEXT);
		((UIAlertText)alert.screen).Show(title, message, acceptText, hasCancelButton, callback);
		alert.screen.Open();
	}
	
	// *************************************************************************	
	public void ShowInput(string title, string message, string acceptText, string cancelText, string defaultText, string placeHolderText, bool hasCancelButton, UIAlertText.OnTextEntered callback)
	{
		// The input alert is a separate cached screen, but it is driven through the same
		// UIAlertText type.
		CanvasLoader alert = GetGUI (GUIType.ALERTINPUT);
		((UIAlertText)alert.screen).ShowInput (title, message, acceptText, cancelText, defaultText, placeHolderText, hasCancelButton, callback);
		alert.screen.Open ();
	}

	// *************************************************************************	
	public void ShowPurchaseAlert(string objectName, float itemCost, UIAlertText.OnButtonPressed callback)
	{
		// Purchase confirmations reuse the same ALERTTEXT instance as ShowAlert.
		CanvasLoader alert = GetGUI(GUIType.ALERTTEXT);
		((UIAlertText)alert.screen).ShowPurchase(objectName, itemCost, callback);
		alert.screen.Open();
	}
	// *************************************************************************	
	public void ShowPurchaseHardAlert(string description, int itemCost, UIAlertHardCoin.OnButtonPressed callback)
	{
		// Hard-coin confirmation has its own screen type, and the cast requires its prefab to
		// carry UIAlertHardCoin.
		CanvasLoader alert = GetGUI(GUIType.CONFIRMPURCHASEHARD);
		((UIAlertHardCoin)alert.screen).Show (description, itemCost, callback);
		alert.screen.Open();
	}
	// *************************************************************************	
	public void ShowPurchaseHardAlertUnlock(string title, string description, int itemCost, UIAlertHardCoinUnlock.OnButtonPressed callback)
	{
		CanvasLoader alert = GetGUI(GUIType.CONFIRMPURCHASEHARDUNLOCK);
		((UIAlertHardCoinUnlock)alert.screen).Show (title, description, itemCost, callback);
		alert.screen.Open();
	}
	
	// *************************************************************************
	public void ShowOfferAlert()
	{
		// Fills the sales alert before opening it.
		CanvasLoader alert = GetGUI(GUIType.OFFERALERT);
		((UIAlertSales)alert.screen).ShowData();
		alert.screen.Open ();
	}
	
	/// <summary>
	/// Shows only when the app is not marked rated and the highest character level is above 2. The
	/// timestamp defaults to now minus 864000, so with a balance value of 10 (10·3600·24 = 864000)
	/// the first check passes exactly.
	/// </summary>
	public void ShowReviewPopup()
	{
		if (DB.DAO.account_config.getConfigEntry("app_rated", "0") != "1" && DB.DAO.characters.getMaxCharLevel() > 2)
		{
			long server_time = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
			long last_offer_time = Convert.ToInt64(DB.DAO.account_config.getConfigEntry("review_popup_time", (server_time - 864000L).ToString()));

			if ( (server_time - last_offer_time) >= DB.DAO.game_balance.gb_review_popup_time.value * 3600 * 24)
			{
				ShowGUI (GUIType.RATEAPP);
				// Saves the time only after showing, which starts the next interval.
				DB.DAO.account_config.setConfigEntry("review_popup_time", server_time.ToString());
			}
		}
	}

	//-----------------------------------------------------------------------------
	// Extra methods
	
	
	// *************************************************************************	
	public void ShowGUI(List<GUIType> guiTypeList)
	{
		// Opens the screens in list order, and each entry goes through the single-type ShowGUI.
		for(int i=0; i < guiTypeList.Count; i++)
		{
			ShowGUI(guiTypeList[i]);
		}
	}
	
	
    // *************************************************************************	
	public void DisableGUI(List<GUIType> guiTypeList)
	{
		
		// Destroys each listed screen in list order. Types that are not loaded are ignored.
		for(int i=0; i < guiTypeList.Count; i++)
		{
			DisableGUI(guiTypeList[i]);
		}
	}
	
	/// <summary>
	/// Returns false if any splash screen exists in the scene. Otherwise it returns false if any
	/// loaded screen, hidden or not, is outside the listed types. With no loaded screens it returns
	/// true.
	/// </summary>
	public bool IsTubiVisible()
	{
		UISplashScreen ss = UnityEngine.Object.FindObjectOfType<UISplashScreen>();
		if(ss != null)
		{
			Debug.Log("LOADING -> TUBI IS NOT VISIBLE -> NO PLAY VOICE");
			return false;
		}
		
		foreach(CanvasLoader cl in LoadedScreens.Values) 
		{		
			// Uses the guiType that GetGUI assigned when spawning the screen.
			GUIType current = cl.screen.guiType;
			if(current == GUIType.HUD
				|| current == GUIType.TUBIINFO
				|| current == GUIType.HOME
				|| current == GUIType.KITCHEN
				|| current == GUIType.WARDROPE
				|| current == GUIType.SHOWER
				|| current == GUIType.TUTORIALMESSAGE
				|| current == GUIType.CARDSDUEL
				|| current == GUIType.DUELCHAT)
				continue;
			else   
			{				
				Debug.Log("TUBI IS NOT VISIBLE -> NO PLAY VOICE. CURRENT SCREEN: "+current.ToString());
				return false;
			}
			
		}
		return true;
	}
	
	public bool IsDuel()
	{		
		// FindObjectOfType finds only active objects, so a hidden duel viewer does not count.
		UIDuelViewer dv = UnityEngine.Object.FindObjectOfType<UIDuelViewer>();
		if(dv != null) return true;
		
		return false;
	}
	
	public void SetFocus(GameObject go)
	{
		// Sets the selected object on the EventSystem held by the current game mode.
		GameMode_Base.Get().EventSystem.SetSelectedGameObject(go);
	}
	
	public void ClearFocus()
	{
		GameMode_Base.Get().EventSystem.SetSelectedGameObject(null);
	}
	
	public GameObject GetFocus()
	{
		return GameMode_Base.Get().EventSystem.currentSelectedGameObject;
	}
	
	public bool IsFocus(GameObject go)
	{
		// Passing null returns true when nothing is selected.
		return GameMode_Base.Get().EventSystem.currentSelectedGameObject == go;
	}
	public void SetFirstFocus(GameObject go)
	{
		// Resets the EventSystem after the assignment so the new first selection takes effect on
		// re-enable.
		GameMode_Base.Get().EventSystem.firstSelectedGameObject = go;
		ResetEventSystem();
	}
	
	public void ClearFirstFocus()
	{
		GameMode_Base.Get().EventSystem.firstSelectedGameObject = null;
		ResetEventSystem();
	}
	
	public void ResetEventSystem()
	{
		StartCoroutine(cResetEventSystem());
	}
	
	/// <summary>
	/// Deactivates the EventSystem's GameObject, waits one frame, then reactivates it.
	/// </summary>
	IEnumerator cResetEventSystem()
	{
		GameMode_Base.Get().EventSystem.gameObject.SetActive(false);
		yield return null;
		GameMode_Base.Get().EventSystem.gameObject.SetActive(true);
	}
	
    #endregion
}
