/*
 * Awake keeps one instance alive across scenes. Start initializes OneSignal with handlers for
 * notifications that are opened and received. It subscribes to subscription changes, reads the
 * current ID and token, and asks for the user's tags. The ID, token and tags are static. A
 * received payload goes to listeners at once. An opened payload waits in a coroutine until a game
 * mode exists and reports GameLoaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Single persistent OneSignal bridge that caches user ID, push token and tags and
/// forwards notification payloads to registered listeners.
/// </summary>
public class OneSignalController : MonoBehaviour
{
    /// <summary>
    /// Field-only device record: string fields start empty, numeric fields zero and tags null.
    /// </summary>
    public class PushDevice
    {
        public string identifier = string.Empty;
        public string language = string.Empty;
        public string game_version = string.Empty;
        public string device_os = string.Empty;
        public string device_model = string.Empty;
        public int session_count;
        public int timezone;
        public int device_type;
        public string ad_id = string.Empty;
        public string amount_spent = string.Empty;
        public Dictionary<string, string> tags;
        public int last_active;
        public int created_at;
        public int badge_count;
        public string invalid_identifier = string.Empty;
    }

    public static OneSignalController Instance;

    /// <summary>
    /// Static, so the value outlives any one instance. It stays empty until Start or a subscription
    /// change fills it.
    /// </summary>
    private static string userID = string.Empty;
    private static string pushToken = string.Empty;

    private static PushDevice deviceInfo;
    /// <summary>
    /// Null until the asynchronous tag request answers through OnGetUserTags.
    /// </summary>
    private static Dictionary<string, string> userTags;

    #region EVENTS
    
    /// <summary>
    /// Raised straight from HandleNotificationReceived, while the event below is raised only after
    /// the game has loaded.
    /// </summary>
    private event Action<Dictionary<string, object>> OnNotificationReceived;
    private event Action<Dictionary<string, object>> OnHandlerNotificationReceived;

    /// <summary>
    /// Normal event semantics apply: a delegate added twice runs twice, and each unregister call
    /// removes one copy.
    /// </summary>
    public void RegisterNotificationReceivedEvent(Action<Dictionary<string, object>> notificationCallback)
    {
        OnNotificationReceived += notificationCallback;
    }
    public void UnRegisterNotificationReceivedEvent(Action<Dictionary<string, object>> notificationCallback)
    {
        OnNotificationReceived -= notificationCallback;
    }
    public void RegisterHandleNotificationOpenedEvent(Action<Dictionary<string, object>> notificationCallback)
    {
        OnHandlerNotificationReceived += notificationCallback;
    }

    public void UnRegisterHandleNotificationOpenedEvent(Action<Dictionary<string, object>> notificationCallback)
    {
        OnHandlerNotificationReceived -= notificationCallback;
    }

    #endregion


    // Use this for initialization
    void Awake()
    {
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

    void Start()
    {
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null).HandleNotificationOpened(HandleNotificationOpened).HandleNotificationReceived(HandleNotificationReceived).EndInit();
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

        // userID and pushToken are captured here and refreshed whenever the subscription state changes.
        OneSignal.subscriptionObserver += OnSubscriptionStateChanged;
        // Takes the state once at startup; the subscription observer added above keeps both values
        // current afterwards.
        OSPermissionSubscriptionState status = OneSignal.GetPermissionSubscriptionState();
        userID = status.subscriptionStatus.userId;
        pushToken = status.subscriptionStatus.pushToken;
        OneSignal.GetTags(new OneSignal.TagsReceived(OnGetUserTags));

        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.None;
        OneSignal.ClearOneSignalNotifications();

        OneSignal.SendTag("OSVersion", SystemInfo.operatingSystem);
    }

    public string GetUserID()
    {
        return userID;
    }
    public string GetPushToken()
    {
        return pushToken;
    }

    private void OnSubscriptionStateChanged(OSSubscriptionStateChanges stateChanges)
    {
        // Takes the new state ('to'), replacing the values cached at startup.
        userID = stateChanges.to.userId;
        pushToken = stateChanges.to.pushToken;
    }

    void OnDestroy()
    {
        // Removes the static SDK observer so it no longer calls into a destroyed object.
        OneSignal.subscriptionObserver -= OnSubscriptionStateChanged;
    }

    /// <summary>
    /// Rebuilds the dictionary on every answer and stores each tag value as its ToString text.
    /// </summary>
    void OnGetUserTags(Dictionary<string, object> tags)
    {
        userTags = new Dictionary<string, string>();
        foreach (KeyValuePair<string, object> keyValue in tags)
        {
            userTags.Add(keyValue.Key, keyValue.Value.ToString());
            UnityEngine.Debug.LogError("OneSignal TAGS=" + keyValue.Key + " " + keyValue.Value);
        }
    }

    #region HANDLERS
    private void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
        // An opening can arrive before any game mode exists, so the payload is delivered from a
        // coroutine that waits.
        IEnumerator coroutine = waitUntilReady(result);
        StartCoroutine(coroutine);
    }

    IEnumerator waitUntilReady(OSNotificationOpenedResult result)
    {
        // Polls once per frame, first for a game mode and then for GameLoaded, with no timeout.
        while(GameMode_Base.Get() == null)
        {
            yield return null;
        }

        while(!GameMode_Base.Get().GameLoaded)
        {
            yield return null;
        }

        // Listeners are checked at delivery time, so only those registered by then receive the
        // payload.
        if (OnHandlerNotificationReceived != null)
        {
            OnHandlerNotificationReceived(result.notification.payload.additionalData);
        }
    }

    private void HandleNotificationReceived(OSNotification result)
    {
        // With no listeners registered the payload is dropped.
        if (OnNotificationReceived != null)
        {
            OnNotificationReceived(result.payload.additionalData);
        }
    }
    #endregion
}
