/*
 * Wraps the Facebook SDK in one persistent object: Awake keeps the first instance across scene
 * loads and destroys any later copy. Init stores a callback and either starts SDK initialization,
 * whose completion handler activates the app and runs that callback, or, if the SDK is already
 * initialized, activates the app and runs it at once. CallFBLogin stores a second callback before
 * asking for read permissions. AuthCallback then logs the result, raises an alert on failure and
 * runs the stored callback. Publish login and logout only log or pass straight to the SDK.
 */
using UnityEngine;
using System.Collections.Generic;

using Facebook.Unity;

public class FacebookController : MonoBehaviour
{
	/// <summary>
	/// Assigned by the first Awake; other code reaches the controller through this field.
	/// </summary>
	public static FacebookController Instance = null;

    #region CALLBACKS
    public delegate void FacebookCallback();
    /// <summary>
    /// Holds only the callback from the latest CallFBLogin, so if two logins overlap, both
    /// completions invoke the newer callback.
    /// </summary>
    FacebookCallback callback;
    /// <summary>
    /// Set by Init and invoked once initialization finishes, or immediately when the SDK was
    /// already initialized.
    /// </summary>
    FacebookCallback callbackInit;
    #endregion


    void Awake()
    {
        // A copy created later, for example by loading another scene that contains this component,
        // destroys its own GameObject and keeps the existing Instance.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
            return;
        }
    }

    #region INIT
    public void Init(FacebookCallback _callback)
    {
        callbackInit = _callback;
        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();

            // Without this call the caller's callback would never run on a second Init, because no
            // SDK init completion follows.
            if (callbackInit != null) callbackInit();
        }
    }

    #region CALLBACKS
    /// <summary>
    /// Logs only, and gives no callback to callers. Error is checked before cancellation, and
    /// cancellation before success, so a result carrying both an error and a cancel flag is logged
    /// as an error.
    /// </summary>
    protected void HandleResult(IResult result)
    {
        if (result == null)
        {
            Debug.Log("Null Response\n");
            return;
        }

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error - Check log for details");
            Debug.Log("Error Response:\n" + result.Error);
        }
        else if (result.Cancelled)
        {
            Debug.Log("Cancelled - Check log for details");
            Debug.Log("Cancelled Response:\n" + result.RawResult);
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success - Check log for details");
            Debug.Log("Success Response received\n");
        }
        else
        {
            Debug.Log("Empty Response\n");
        }
    }
    /// <summary>
    /// Uses the same branch order as HandleResult but records a message for an error, a cancel or
    /// an empty response. For example, a cancelled login stores RawResult in error and shows the
    /// localized alert.
    /// </summary>
    void print_if_error(ILoginResult result)
    {
        if (result == null)
        {
            Debug.Log("Null Response\n");
            return;
        }

        string error = string.Empty;
        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error - Check log for details");
            Debug.Log("Error Response:\n" + result.Error);
            error = result.Error;
        }
        else if (result.Cancelled)
        {
            Debug.Log("Cancelled - Check log for details");
            Debug.Log("Cancelled Response:\n" + result.RawResult);
            error = result.RawResult;
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success - Check log for details");
            Debug.Log("Success Response received\n");
        }
        else
        {
            Debug.Log("Empty Response\n");
            error = "Empty Response";
        }
        // A success leaves error empty, so no alert is shown.
        if (error != string.Empty)
        {  
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_facebook_error"), LocaleManager.getLiteral("_ui_accept"), false, (bool ok1) => {
                if(ok1)
                {
                   // The error text is logged only after the user confirms the alert (ok1 is
                   // true).
                   Debug.LogError("ERROR EN LOGIN FACEBOOK:" + error);
                }            
            });
        }
    }

    /// <summary>
    /// Handles read-permission login. It decides success from FB.IsLoggedIn rather than from the
    /// result, and reaches the stored callback on success, cancel or error alike.
    /// </summary>
    void AuthCallback(ILoginResult result)
    {
        print_if_error(result);
        if (FB.IsLoggedIn)
        {
            AccessToken aToken = AccessToken.CurrentAccessToken;
            // Print current access token's User ID
            Debug.Log(aToken.UserId);
            // Print current access token's granted permissions
            foreach (string perm in aToken.Permissions)
            {
                Debug.Log(perm);
            }
        }
        else
        {
            Debug.Log("User cancelled login");
        }

        // The callback takes no arguments, so callers must check FB.IsLoggedIn themselves to learn
        // the outcome.
        if (callback != null) callback();

        
    }
    #endregion
    #endregion

    #region CALLS
    public void CallFBLogin(FacebookCallback _callback)
    {
        callback = _callback;
        FB.LogInWithReadPermissions(new List<string> { "public_profile", "email", "user_friends" }, AuthCallback);
    }

	public void CallFBLoginForPublish()
	{
        // The result only goes to HandleResult for logging; callers are not notified.
        FB.LogInWithPublishPermissions(new List<string>() { "publish_actions" }, HandleResult);
	}

    public void CallFBLogout()
    {
        FB.LogOut();
    }

   
    #endregion


    #region INIT_CALLBACKS
    /// <summary>
    /// Runs when the SDK's init attempt ends. It activates the app only if initialization
    /// succeeded, but it calls callbackInit in both cases, so callers should check
    /// FB.IsInitialized.
    /// </summary>
    private void OnInitComplete()
    {
        Debug.Log("Success - Check log for details");
        Debug.Log("Success Response: OnInitComplete Called\n");
        Debug.Log(string.Format("OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'", FB.IsLoggedIn, FB.IsInitialized));
        if (AccessToken.CurrentAccessToken != null)
        {
            Debug.Log(AccessToken.CurrentAccessToken.ToString());
        }

        // Signal an app activation App Event
        if (FB.IsInitialized)
            FB.ActivateApp();
        else
            Debug.Log("Failed to Initialize the Facebook SDK");

         if (callbackInit != null) callbackInit();
    }

    /// <summary>
    /// Given to FB.Init as the handler for when the SDK hides or shows the game; it only logs the
    /// flag.
    /// </summary>
    private void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Success - Check log for details");
        Debug.Log(string.Format("Success Response: OnHideUnity Called {0}\n", isGameShown));
        Debug.Log("Is game shown: " + isGameShown);
    }
    #endregion

}
