/*
 * Fits a screen into a child canvas. Initialize finds the Canvas and CanvasScaler, attaches the
 * GUI camera and picks the scale axis. SetScreenCanvasData needs both of those found first, then
 * copies the screen's sorting and reference resolution and parents the screen under content.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasLoader : MonoBehaviour {
	private Canvas canvas;
	private CanvasScaler canvasScaler;
	private Camera UiCamera;
	public Transform content;

	[HideInInspector]
	public UIScreenBase screen;

	public void Initialize()
	{
		canvas =  GetComponentInChildren<Canvas>();
		canvasScaler =  GetComponentInChildren<CanvasScaler>();

		if(GameMode_Base.Get() != null && GameMode_Base.Get().CameraManager != null && GameMode_Base.Get().CameraManager.GUICamera != null)
		{
			UiCamera = GameMode_Base.Get().CameraManager.GUICamera.myCamera;				
			if(canvas != null)
				canvas.worldCamera = UiCamera;
		}

		if(canvasScaler != null)
		{		
			float aspectRatio = (float)Screen.width / (float)Screen.height;
			// 0.5625 is 9/16. A 1536x2048 screen gives 0.75 and matches height (1), while
			// 1080x1920 gives exactly 0.5625 and matches width (0).
			if(aspectRatio > 0.5625f)
				canvasScaler.matchWidthOrHeight = 1;
			else
				canvasScaler.matchWidthOrHeight = 0;
		}
			
	}

	public void SetScreenCanvasData( UIScreenBase _screen )
	{
		screen = _screen;
		this.canvas.sortingLayerID = this.screen.sortingLayer.id;
		this.canvas.sortingOrder = this.screen.orderInLayer;

		Vector2 resolution = new Vector2 (_screen.canvasScaleWidth, _screen.canvasScaleHeight);
		this.canvasScaler.referenceResolution = resolution;

		this.screen.transform.SetParent(this.content, false);
	}

}
