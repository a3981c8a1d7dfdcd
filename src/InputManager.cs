using System;
using System.Collections.Generic;
using UnityEngine;
using TypeSafe;
using UnityEngine.EventSystems;

public class InputManager : MonoBehaviour
{
    /// Delegate to call when an object was clicked
    public delegate void OnClickDelegate(Collider2D collider, Vector3 clickedPoint, Vector3 pointerPosition);

    public delegate void OnSwipeDelegate(Collider2D collider,float swipe);
    public delegate void OnSwipeEndDelegate(Collider2D collider,float swipe);
    public delegate void OnSwipeStartDelegate(Collider2D collider, float swipe);


    /// <summary>
    ///  Axis that may be read. Use these instead of raw strings for Type safety.
    /// </summary>
    public enum AxisType
    {
        MouseX,
        MouseY,
    }

    public delegate void InputButtonDelegate();
    public delegate void InputKeyDelegate(KeyCode key);

    private static Dictionary<Collider2D, OnClickDelegate> gameObjectClicks = new Dictionary<Collider2D, OnClickDelegate>();
    private static Dictionary<Collider2D, OnClickDelegate> gameObjectClicksUp = new Dictionary<Collider2D, OnClickDelegate>();
    private static Dictionary<Collider2D, OnClickDelegate> gameObjectClicksUpPad = new Dictionary<Collider2D, OnClickDelegate>();
    private static Dictionary<Collider2D, OnSwipeStartDelegate> gameObjectStartSwipes = new Dictionary<Collider2D, OnSwipeStartDelegate>();
    private static Dictionary<Collider2D, OnSwipeDelegate> gameObjectSwipes = new Dictionary<Collider2D, OnSwipeDelegate>();
    private static Dictionary<Collider2D, OnSwipeEndDelegate> gameObjectEndSwipes = new Dictionary<Collider2D, OnSwipeEndDelegate>();
    private static Dictionary<KeyCode, List<InputKeyDelegate>> keyBindings = new Dictionary<KeyCode, List<InputKeyDelegate>>();
    private static Dictionary<InputAxis, List<InputButtonDelegate>> inputBindings = new Dictionary<InputAxis, List<InputButtonDelegate>>();
    private static Vector3 _lastMousePosition = Vector3.zero;

    private static event System.Action<int, Vector3> OnMouseEvent;
    private static event System.Action<int, Vector3> OnMouseDownEvent;
    private static event System.Action<int, Vector3> OnMouseUpEvent;
    private static event System.Action<float> OnScrollWheelEvent;

    public int mouseButtonsNumber = 2;

    bool SubmitIsClicked = false;
    bool CancelIsClicked = false;

    bool isSwiping = false;
    public static float dpi;
    Vector3 clickRayOrigin = Vector3.zero;
    Vector3 clickRayEnd = Vector3.zero;
    bool validInput = true;
    private static Vector2 firstPressPos;
    private static Vector2 secondPressPos;
    private static Vector2 currentSwipe;
    private static UIAlertText.OnButtonPressed ant;


    public static void Init()
    {
        #if UNITY_IOS
        Input.multiTouchEnabled = false;
        #endif
		DPIInit();
    }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0) && !IsMouseOverGUI() && validInput)
        {
            RaycastScreenPosition(gameObjectClicks, Input.mousePosition);
            Swipe(gameObjectStartSwipes, Input.mousePosition);
        }
        else
        {
            
            if (Input.GetMouseButtonUp(0) && !IsMouseOverGUI() && validInput)
            {
                RaycastScreenPosition(gameObjectClicksUp, Input.mousePosition);
                Swipe(gameObjectEndSwipes, Input.mousePosition);
            }
            else
            {
                if (Input.GetMouseButton(0) && !IsMouseOverGUI() && validInput)
                {
                    Swipe(gameObjectSwipes, Input.mousePosition);

                }
                
            }
        }
       
        if (!ServerController._instance.sessionExpired)
        {
			ServerController._instance.currentSessionExpireTime += Time.deltaTime;

            
        }
		for (int i = 0; i < mouseButtonsNumber; ++i)
		{
            if (Input.GetMouseButton(i) && OnMouseEvent != null)
            {
                    OnMouseEvent(i, Input.mousePosition);
            }

            if (Input.GetMouseButtonDown(i))
            {
                if (OnMouseDownEvent != null)
                {
                        OnMouseDownEvent(i, Input.mousePosition);
                }
                ServerController._instance.currentSessionExpireTime = 0;
            }

            if (Input.GetMouseButtonUp(i))
            {
                if (OnMouseUpEvent != null)
                {
                        OnMouseUpEvent(i, Input.mousePosition);
                }
            }
            
        }

        if (ServerController._instance.currentSessionExpireTime >= ServerController._instance.sessionExpireTime && !ServerController._instance.sessionExpired)
        {
            ServerController._instance.currentSessionExpireTime = 0;
            ServerController._instance.sessionExpired = true;
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_session_expired_alert_title"),
                          LocaleManager.getLiteral("_ui_server_session_expired_alert_desc"),
                          LocaleManager.getLiteral("_ui_accept"), false, delegate (bool ok2)
                          {
							  ServerController._instance.StartSession(new Action<string,bool>(ServerController._instance.processLoginOnTheFly), DB.DAO.accounts.userAccount.nickname, false);
                          });

        }
        
        _lastMousePosition = Input.mousePosition;

        float scrollwheel = Input.GetAxis("Mouse ScrollWheel");
        if (scrollwheel != 0f && OnScrollWheelEvent != null)
        {
            OnScrollWheelEvent(scrollwheel);
        }
        
        if (keyBindings.Count >0)
        {
            foreach (KeyCode k in keyBindings.Keys)
            {
                if (keyBindings[k] != null)
                {
                        List<InputKeyDelegate> ds = keyBindings[k];
                        if(ds.Count <=0)
                            continue;

                        bool val = Input.GetKeyDown(k);
                        if (val)
                        {
                            for (int i = 0; i < ds.Count; i++)
                            {
                                if (ds[i] != null)
                                ds[i](k);
                            }
                        }
                     }

            }
        }
        
        if (inputBindings.Count > 0)
        {
            foreach (InputAxis ia in inputBindings.Keys)
            {
                if (inputBindings[ia] != null)
                {
                    List < InputButtonDelegate > ds = inputBindings[ia];
                    if (ds.Count <= 0)
                        continue;

                    bool val = ia.Down;
                    if (val)
                    {
                        for (int i = 0; i < ds.Count; i++)
                        {
                            if (ds[i] != null)
                                ds[i]();
                        }
                    }
                }

            }
        }
    }
    private void validateInput()
    {
        if(Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    validInput = false;
                }
                else
                {
                    validInput = true;

                }
            }
            
        }
        
    }
    private void RaycastScreenPosition(Dictionary<Collider2D, OnClickDelegate> dictionary , Vector3 screenPosition)
    {
        if (dictionary == null) return;

        if (GameMode_Base.Get() == null || GameMode_Base.Get().CameraManager == null || GameMode_Base.Get().CameraManager.ActiveCamera == null || GameMode_Base.Get().CameraManager.ActiveCamera.myCamera == null )
            return;

        var ray = GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenPointToRay(screenPosition);

        clickRayOrigin = ray.origin;
        clickRayEnd = ray.origin + ray.direction * 100;

        RaycastHit2D hit = Physics2D.Raycast(clickRayOrigin, ray.direction);

        if(hit)
        {
            Collider2D clickedCollider = hit.collider;

            if (clickedCollider != null)
            {
                if (dictionary.ContainsKey(clickedCollider))
                    dictionary[clickedCollider](clickedCollider, hit.point, screenPosition);
            }
        }
    }

    public static Vector3 GetMousePosition()
    {
        return _lastMousePosition;
    }
    public static bool IsMouseOverGUI()
    {
        if(EventSystem.current != null)
        {
            if (EventSystem.current.currentSelectedGameObject!=null && EventSystem.current.currentSelectedGameObject.GetComponent<UnityEngine.UI.Graphic>() != null)
                return true;

            PointerEventData pt = new PointerEventData(EventSystem.current);
            pt.position = Input.mousePosition; ;
            List<RaycastResult> hits = new List<RaycastResult>();
            EventSystem.current.RaycastAll(pt, hits);

            if(hits.Count>0)
            {
                for (int i = 0; i < hits.Count; i++)
                {
                    if (hits[i].gameObject.GetComponent<UnityEngine.UI.Graphic>() != null)
                        return true;
                }
            }
        }

        return false;
    }

	public static void RegisterGameObjectClick(Collider2D col, OnClickDelegate mouseCallback)
	{
		if (col == null) return;
		if (gameObjectClicks.ContainsKey(col))
        {
            gameObjectClicks[col] = mouseCallback;
        }
        else
            gameObjectClicks.Add(col, mouseCallback);
    }

    public static void UnRegisterGameObjectClick(Collider2D col)
    {
        if (col == null) return;

        if (gameObjectClicks.ContainsKey(col))
            gameObjectClicks.Remove(col);
    }


    public static void RegisterGameObjectClickUp(Collider2D col, OnClickDelegate mouseCallback,bool force = false)
    {
        if (col == null) return;

        if (gameObjectClicksUp.ContainsKey(col))
        {
            if(force)
                gameObjectClicksUp[col] = mouseCallback;
        }
        else
            gameObjectClicksUp.Add(col, mouseCallback);
    }

    public static void UnRegisterGameObjectClickUp(Collider2D col)
    {
        if (col == null) return;

        if (gameObjectClicksUp.ContainsKey(col))
            gameObjectClicksUp.Remove(col);

    }


    public static void RegisterGameObjectClickUpPad(Collider2D col, OnClickDelegate callback)
    {
        if (col == null) return;
        if (gameObjectClicksUpPad.ContainsKey(col))
        {
            gameObjectClicksUpPad[col] = callback;
        }
        else
            gameObjectClicksUpPad.Add(col, callback);

    }

    public static void UnRegisterGameObjectClickUpPad(Collider2D col)
    {
        if (col == null) return;

        if (gameObjectClicksUpPad.ContainsKey(col))
            gameObjectClicksUpPad.Remove(col);

    }

    public static void RegisterGameObjectSwipe(Collider2D col, OnSwipeDelegate callback)
    {
        
        if (col == null) return;
        if (gameObjectSwipes.ContainsKey(col))
        {
            gameObjectSwipes[col] = callback;
        }
        else
            gameObjectSwipes.Add(col, callback);
    }

    public static void UnRegisterGameObjectSwipe(Collider2D col, OnSwipeDelegate callback)
    {
        if (col == null) return;

        if (gameObjectSwipes.ContainsKey(col))
            gameObjectSwipes.Remove(col);
    }

    public static void RegisterKey(KeyCode k, InputKeyDelegate ikd)
    {
        if (keyBindings.ContainsKey(k))
        {
            {
                List<InputKeyDelegate> cointainData = keyBindings[k];
                bool OnlyAddOnce = false;

                for (int i = 0; i < cointainData.Count; i++)
                {
                    if(cointainData[i] == ikd)
                    {
                        OnlyAddOnce = true;
                        break;
                    }

                }

                if (!OnlyAddOnce)
                {
                    cointainData.Add(ikd);
                }
                    

                keyBindings[k] = cointainData;
            }
        }
        else
            {
            List<InputKeyDelegate> ips = new List<InputKeyDelegate>();
            ips.Add(ikd);
            keyBindings.Add(k, ips);
        }
    }

    public static void RegisterGameObjectSwipeStart(Collider2D col,OnSwipeStartDelegate callback)
    {
        if (col == null) return;
        if (gameObjectStartSwipes.ContainsKey(col))
        {
            gameObjectStartSwipes[col] = callback;
        }
        else
            gameObjectStartSwipes.Add(col, callback);

    }

    public static void UnRegisterGameObjectSwipeStart(Collider2D col, OnSwipeStartDelegate callback)
    {
        if (col == null) return;

        if (gameObjectStartSwipes.ContainsKey(col))
            gameObjectStartSwipes.Remove(col);
    }

    public static void RegisterGameObjectSwipeEnd(Collider2D col, OnSwipeEndDelegate callback)
    {
        if (col == null) return;
        if (gameObjectEndSwipes.ContainsKey(col))
        {
            gameObjectEndSwipes[col] = callback;
        }
        else
            gameObjectEndSwipes.Add(col, callback);

    }

    public static void UnRegisterGameObjectSwipeEnd(Collider2D col, OnSwipeEndDelegate callback)
    {
        if (col == null) return;

        if (gameObjectEndSwipes.ContainsKey(col))
            gameObjectEndSwipes.Remove(col);
    }

    public static void RegisterMouse(Action<int,Vector3> mouseCallback)
    {
    
        OnMouseEvent += mouseCallback;
        
       
    }

    public static void UnRegisterMouse(Action<int,Vector3> mouseCallback)
    {
            OnMouseEvent -= mouseCallback;
        
    }

    public static void RegisterMouseDown(Action<int, Vector3> mouseCallback)
    {


        OnMouseDownEvent += mouseCallback;
      

    }

    public static void UnRegisterMouseDown(Action<int, Vector3> mouseCallback)
    {
            OnMouseDownEvent -= mouseCallback;
        
    }





    public static void RegisterMouseUp(Action<int, Vector3> mouseCallback)
    {


        OnMouseUpEvent -= mouseCallback;
        OnMouseUpEvent += mouseCallback;
       
    }

    public static void UnRegisterMouseUp(Action<int, Vector3> mouseCallback)
    {
        OnMouseUpEvent -= mouseCallback;
       

    }

    public static void RegisterScroolWheel(Action<float> scroolWheelCallback)
    {
        OnScrollWheelEvent += scroolWheelCallback;
    }

    public static void UnRegisterScroolWheel(Action<float> scroolWheelCallback)
    {
       
        OnScrollWheelEvent -= scroolWheelCallback;
    }


    public static float GetAxis(AxisType axis)
    {
        if (axis == AxisType.MouseX)
            return Input.GetAxis("Mouse X");
        else if (axis == AxisType.MouseY)
            return Input.GetAxis("Mouse Y");

        throw new UnityException("unknown axis: " + axis);
    }

	public static void DPIInit()
	{
		dpi = Screen.dpi;
		Debug.Log("dpi1 = " + dpi);
        Debug.Log("dpi2 = " + dpi);

        if (dpi <= 0)
            dpi = 240;

        dpi = Mathf.Clamp(dpi, 120f, 2000);

	}

    public void Swipe(Dictionary<Collider2D, OnSwipeDelegate> dictionary, Vector3 screenPosition)
    {
        Collider2D clickedCollider = CommonSwipe(screenPosition);

        if (clickedCollider != null)
        {
            if (dictionary.ContainsKey(clickedCollider))
                dictionary[clickedCollider](clickedCollider, swipevalue());

        }

    }

    public void Swipe(Dictionary<Collider2D, OnSwipeEndDelegate> dictionary, Vector3 screenPosition)
    {
        Collider2D clickedCollider = CommonSwipe(screenPosition);

        if (clickedCollider != null)
        {
            if (dictionary.ContainsKey(clickedCollider))
                dictionary[clickedCollider](clickedCollider, swipevalue());

        }
    }

    public void Swipe(Dictionary<Collider2D, OnSwipeStartDelegate> dictionary, Vector3 screenPosition)
    {
        Collider2D clickedCollider = CommonSwipe(screenPosition);

        if (clickedCollider != null)
        {
            if (dictionary.ContainsKey(clickedCollider))
                dictionary[clickedCollider](clickedCollider, swipevalue());

        }
    }

    /// <summary>
    /// Common method for Swipe and SwipeEnd delegates.
    /// </summary>
    /// <param name="screenPosition">Screen position.</param>
    private Collider2D CommonSwipe(Vector3 screenPosition)
    {
        if (GameMode_Base.Get() == null || GameMode_Base.Get().CameraManager == null || GameMode_Base.Get().CameraManager.ActiveCamera == null || GameMode_Base.Get().CameraManager.ActiveCamera.myCamera == null)
            return null;

        var ray = GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenPointToRay(screenPosition);
        
        clickRayOrigin = ray.origin;
        clickRayEnd = ray.origin + ray.direction *100;


        	
        RaycastHit2D swipeRay;
        if ((swipeRay = Physics2D.Raycast(clickRayOrigin, ray.direction)))
        {
            Collider2D clickedCollider = swipeRay.collider;
            ServerController._instance.currentSessionExpireTime = 0;
            return clickedCollider;
        }
        return null;

    }
    /// <returns>The distance, in inches, the first touch has moved since the previous call, 0 if there are no touches this frame.</returns>
    private static float swipevalue()
    {
        Vector2 result = Vector2.zero;
        float resultFloat = 0;

        if (Input.touches.Length > 0 )
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                firstPressPos = Input.GetTouch(0).position;
            }

            if (touch.phase == TouchPhase.Moved)
            {
                secondPressPos = Input.GetTouch(0).position;
                result = secondPressPos - firstPressPos;
                resultFloat = result.magnitude/dpi;
                firstPressPos = secondPressPos;
            }

            if (touch.phase == TouchPhase.Stationary)
            {
                secondPressPos = Input.GetTouch(0).position;
                result = secondPressPos - firstPressPos;
                resultFloat = result.magnitude / dpi;
                firstPressPos = secondPressPos;
                
            }
        }
        else
        {
            result = Vector2.zero;
            resultFloat = 0;
        }

        return resultFloat;
    }
}
