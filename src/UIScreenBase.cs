/*
 * Base for GUI screens: Open runs a fixed sequence (a layout adjustment for one screen size,
 * close-button wiring, FillData, activation, a ShowScreenEvent, ShowData), and subclasses plug in
 * through the two abstract methods. Closing either sends a close event to the player or fires a
 * pending level-up, then disables the screen through GM, after a 0.3 second delay when an Animator
 * is present.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;
using TypeSafe;

public abstract class UIScreenBase : MonoBehaviour
{
	public enum ESortingLayer
	{
		Default,
		GUI_World,
		GUI_HUD,
		GUI_contextual_Menu,
		GUI_Popups,
		GUI_Screens,
		GUI_Alerts,
		GUI_Tooltips,
		GUI_Loading,
		GUI_Screens_Popups
	};
	[HideInInspector]
	public TypeSafe.SortingLayer sortingLayer = TSSortingLayers.Default;
	[SerializeField]
	public int orderInLayer = 1;

	[Header("Canvas properties")]
	public ESortingLayer sortingLayerEnum = ESortingLayer.Default;
	public int canvasScaleWidth = 1080;
	public int canvasScaleHeight = 1920;

	[Header("GUI Commons")]
	public bool UserCanCloseIt = false;
	public bool closeButtonEvent = true;
	public Button closeButton = null;
	/// <summary>
	/// Static, so the 1125x2436 overlay canvas is created only while none exists, whichever screen
	/// opens.
	/// </summary>
	static GameObject iphoneXhack;
	protected Animator animator = null;
	public GameObject defaultFocusRoot;
	[HideInInspector]
	public GameObject previousFocus;
	[HideInInspector]
	public TubiEnums.GUIType guiType;

	abstract public void FillData();

	abstract public void ShowData();

	virtual public void Open()
	{
		if (Screen.width == 1125 && Screen.height == 2436 && iphoneXhack == null) {
			UnityEngine.Debug.Log ("iPhone X detected!");
			iphoneXhack = TSResources.GUI.Canvas.GUI_Canvas_IphoneX.Instantiate ();
		}
		// The inset is applied on every open, unlike the overlay, because each screen has its own
		// RectTransform.
		if (Screen.width == 1125 && Screen.height == 2436) {
			this.gameObject.GetComponent<RectTransform> ().offsetMin = new Vector2 (0, 10);
			this.gameObject.GetComponent<RectTransform> ().offsetMax = new Vector2 (0, -90f);
		}
		animator = GetComponent<Animator>();
		if (closeButton)
		{
			closeButton.onClick.RemoveAllListeners();
			closeButton.onClick.AddListener(CloseScreen);
		}
		// FillData runs before the screen is activated and before ShowScreenEvent is raised;
		// ShowData runs last.
		FillData();
		AnimationIn();

		GameMode_EventManager.TriggerEvent(new ShowScreenEvent(guiType));
		ShowData();
	}

	public virtual bool IsOpen()
	{
		return gameObject.activeSelf;
	}

	void OnDestroy()
	{
	}

	virtual public void CloseScreen()
	{
		CloseScreen(closeButtonEvent);
	}

	virtual public void CloseScreen(bool raiseCloseEvent)
	{
		if(raiseCloseEvent){
			GameMode_Base.Get().Player.ManageEvent( new ClickedClosePlayerEvent() );
		} else {
			// A pending level-up fires only while the player is idle or sleeping; clearing the
			// flag makes it fire once, and otherwise it waits for a later close.
			if (DB.DAO.characters.nextlevel) {
				if (GameMode_Base.Get ().Player.getCurrentStateName () == StateIdle.Name ||
				   GameMode_Base.Get ().Player.getCurrentStateName () == StateSleep.Name) {
					UnityEngine.Debug.Log ("LEVELUP!!!!");
					DB.DAO.characters.nextlevel = false;
					GameMode_EventManager.TriggerEvent (new CharacterLevelUp ());
				}
			}
		}
		AnimationOut();
	}

	virtual public void AnimationIn()
	{
		gameObject.SetActive(true);
	}

	virtual public void AnimationOut()
	{
		if (animator != null)
		{
			// Started by name, so the coroutine method must keep the name DisableGUI.
			StartCoroutine("DisableGUI");
		}
		else
		{
			GM.Get ().DisableGUI (guiType);
		}
	}

	IEnumerator DisableGUI()
	{
		// The delay gives the out animation time to play before GM disables the screen.
		yield return new WaitForSeconds (0.3f);
		GM.Get().DisableGUI(guiType);
	}

	public void SetSortingLayer(){
		switch(sortingLayerEnum){
		case ESortingLayer.Default:
			sortingLayer = TSSortingLayers.Default;
			break;
		case ESortingLayer.GUI_World:
			sortingLayer = TSSortingLayers.GUI_World;
			break;
		case ESortingLayer.GUI_HUD:
			sortingLayer = TSSortingLayers.GUI_HUD;
			break;
		case ESortingLayer.GUI_contextual_Menu:
			sortingLayer = TSSortingLayers.GUI_Contextual_Menu;
			break;
		case ESortingLayer.GUI_Popups:
			sortingLayer = TSSortingLayers.GUI_Popups;
			break;
		case ESortingLayer.GUI_Screens:
			sortingLayer = TSSortingLayers.GUI_Screens;
			break;
		case ESortingLayer.GUI_Alerts:
			sortingLayer = TSSortingLayers.GUI_Alerts;
			break;
		case ESortingLayer.GUI_Tooltips:
			sortingLayer = TSSortingLayers.GUI_Tooltips;
			break;
		case ESortingLayer.GUI_Loading:
			sortingLayer = TSSortingLayers.GUI_Loading;
			break;
		case ESortingLayer.GUI_Screens_Popups:
			// This enum value maps to a layer whose name has its words in the reverse order.
			sortingLayer = TSSortingLayers.GUI_Popups_Screen;
			break;
		default:
			UDebug.LogError ("WE ARE MISSING A SORTING LAYER ENUM!!!!!");
			break;
		}
	}

	protected Vector3 ScalePixelPosition( Vector3 pixelPosition )
	{
		// scale pixel world position to canvas world scale

		float x = pixelPosition.x * GetComponentInParent<CanvasScaler>().referenceResolution.x / GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.pixelWidth;
		// Each axis is scaled by reference resolution over camera pixels, e.g. reference 1080 x
		// 1920 with a 540 x 960 camera maps (270, 480) to (540, 960).
		float y = pixelPosition.y * GetComponentInParent<CanvasScaler>().referenceResolution.y / GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.pixelHeight;

		return new Vector3(x,y,0);
	}
}
