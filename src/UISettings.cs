/*
 * Settings screen. FillData hides the home UI unless the player is in the create-tubi state,
 * redraws each toggle's green or red sprite from its source setting, shows the version and warns
 * when neither Google nor Facebook is signed in. Each toggle handler flips its setting and then
 * redraws its sprite, and the notification toggle also reports the new value to the server. A
 * successful Facebook or Google login reloads the splash scene. The CloseScreen override restores
 * the hidden screens under the same state check, and OnSendReport sends support text, except for
 * two special inputs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Facebook.Unity;
using TMPro;
using UnityEngine.SocialPlatforms;
public class UISettings : UIScreenBase
{


    [Header("Buttons")]
    [SerializeField]
    Button musicButton;

    [SerializeField]
    Button sfxButton;

    [SerializeField]
    Button notificationsButton;

    [SerializeField]
    Button facebookButton;

    [SerializeField]
    Button googleButton;

    [SerializeField]
    Button supportButton;

    [SerializeField]
    Button parentsButton;

    [SerializeField]
    Button privacyButton;

    [SerializeField]
    Button termsButton;

    [SerializeField]
    Button languageButton;

    [SerializeField]
    Button recoveryButton;

    [SerializeField]
    Image musicImage;

    [SerializeField]
    Image sfxImage;

    [SerializeField]
    Image notificationsImage;

    [SerializeField]
    Image facebookImage;

    [SerializeField]
    Image googleImage;

    [SerializeField]
    Sprite buttonGreenSprite;

    [SerializeField]
    Sprite buttonRedSprite;

    [SerializeField]
    GameObject reportPanel;

    [SerializeField]
    InputField inputReportText;

    [SerializeField]
    TextMeshProUGUI versionNumber;

    [SerializeField]
    TextMeshProUGUI warningText;

    [SerializeField]
    GameObject googlePanel;

    [SerializeField]
    Button facebookLink;
    [SerializeField]
    Button twitterLink;

    /// <summary>
    /// Lets other code ask the next FillData to open the report panel; it is reset once used, so it
    /// fires only once.
    /// </summary>
    public static bool showSupportPanel = false;


    public void OnCloseReportPanel()
    {
        reportPanel.SetActive(false);
    }

    public void OnSupportRequest()
    {

        reportPanel.SetActive(true);

    }

    /// <summary>
    /// Login callback: the button sprite is updated either way, but the splash scene reloads only
    /// when the login succeeded.
    /// </summary>
    void FacebookCallback()
    {
        UpdateFacebookButton();

        if (FB.IsLoggedIn)
        {
            

            Tracker.trackEvent("KPI", "Other", "FacebookLogged", 1);
            Debug.Log("trackeando facebook login");
            SceneLoader.LoadScene(TSScenes.SplashScreen);
        }

        
    }
    /// <summary>
    /// Logs in or out depending on the current state; logout redraws the button at once, while
    /// login waits for FacebookCallback.
    /// </summary>
    public void OnFacebookButton()
    {
        if (!FB.IsLoggedIn)
        {
            FacebookController.Instance.CallFBLogin(FacebookCallback);
        }
        else
        {
            // FACEBOOK LOGOUT
            Debug.Log("FB Logout");
            FacebookController.Instance.CallFBLogout();
            UpdateFacebookButton();
        }


    }

    /// <summary>
    /// Starts authentication only when not already signed in; there is no sign-out path here.
    /// </summary>
    public void OnGoogleButton()
    {
        if (!Social.localUser.authenticated)
        {

            Social.localUser.Authenticate(ProcessAuthentication);
        }
    }

    void ProcessAuthentication(bool success)
    {
        Debug.Log("Login process " + success);
        if (success)
        {
            Debug.Log("social id " + Social.localUser.id);
            SceneLoader.LoadScene(TSScenes.SplashScreen);
        }

        UpdateGoogleButton();
    }

    /// <summary>
    /// Input is lowercased and trimmed before comparing, so " ImATester " matches. The tester word
    /// sets the server flag and reloads the splash scene, and the cheater word puts the select
    /// screen into cheat mode. Any other text is sent as a report only if it contains neither
    /// "cheat" nor "mode"; otherwise nothing happens and the panel stays open.
    /// </summary>
    public void OnSendReport()
    {
        if (inputReportText.text.ToLower().Trim() == "imatester")
        {

            ServerController._instance.imatester = true;
            reportPanel.SetActive(false);
            CloseScreen();
            SceneLoader.LoadScene(TSScenes.SplashScreen);

        }
        else if (inputReportText.text.ToLower().Trim() == "imacheater")
        {
            reportPanel.SetActive(false);
            CloseScreen();
            if (GM.Get().GetGUI(TubiEnums.GUIType.SELECTTUBI) != null)
            {
                UISelectTubi screen = GM.Get().GetGUI(TubiEnums.GUIType.SELECTTUBI).screen.GetComponent<UISelectTubi>();
                if (screen != null)
                {
                    screen.setCheatMode();
                }
            }
        }
        else if (!inputReportText.text.ToLower().Trim().Contains("cheat") && !inputReportText.text.ToLower().Trim().Contains("mode"))
        {
            UIReportLog.instance.SendReport(inputReportText.text);
            reportPanel.SetActive(false);
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_settings_support"), LocaleManager.getLiteral("_ui_report_send_ack"), false, null);
        }

    }

    public override void FillData()
    {
        Debug.Log("CURRENT STATE!!!!!!!!!!!!!!!! " + GameMode_Base.Get().Player.getCurrentStateName());

        // These screens are left alone in the create-tubi state; CloseScreen uses the same check,
        // so hiding and showing stay paired.
        if(GameMode_Base.Get().Player.getCurrentStateName() != StateCreateTubi.Name)
        {

            GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
            GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
            GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        }
        
        reportPanel.SetActive(false);

        UpdateMusicButton();
        UpdateSfxButton();
        SetRecoveryButton();
        UpdateNotificationButton();
        UpdateFacebookButton();
        UpdateGoogleButton();

        versionNumber.text = "v."+Application.version;

        // The server URL is appended to the version when it contains "pre." or lacks the expected
        // production host.
        if(ServerController.URL.Contains("pre." ) || !ServerController.URL.Contains("game-server.example"))
        {
            versionNumber.text += " ( " + ServerController.URL + " )";
        }


        // The warning shows only when the player is signed in to neither Google nor Facebook.
        if (!Social.localUser.authenticated && !FB.IsLoggedIn)
        {
            warningText.gameObject.SetActive(true);
        }
        else
        {
            warningText.gameObject.SetActive(false);
        }

        if(showSupportPanel)
        {
            OnSupportRequest();
            showSupportPanel = false;
        }

        facebookLink.onClick.AddListener(()=> {
            openUrl("https://social.example/game-page/");
        });

        twitterLink.onClick.AddListener(() => {
            openUrl("https://microblog.example/game-page");
        });
        twitterLink.gameObject.SetActive(false);
    }

    void UpdateFacebookButton()
    {
        if (FB.IsLoggedIn)
        {
            facebookImage.sprite = buttonGreenSprite;
        }
        else
        {
            facebookImage.sprite = buttonRedSprite;
        }
    }

    void UpdateGoogleButton()
    {
        // The Google panel is always activated, and the null checks let a layout leave out the
        // panel or its image.
        if(googlePanel!=null)
        {
            googlePanel.SetActive(true);
        }
        
        if (Social.localUser!=null && Social.localUser.authenticated)
        {
            if(googleImage!=null)googleImage.sprite = buttonGreenSprite;
        }
        else
        {
            if(googleImage!=null)googleImage.sprite = buttonRedSprite;
        }
    }

    public override void ShowData()
    {
        
    }

    void UpdateMusicButton()
    {
        if (SoundManager.getMusicEnabled())
            musicImage.sprite = buttonGreenSprite;
        else
            musicImage.sprite = buttonRedSprite;
    }

    void UpdateSfxButton()
    {
        if (SoundManager.getSoundEnabled())
            sfxImage.sprite = buttonGreenSprite;
        else
            sfxImage.sprite = buttonRedSprite;
    }

    void UpdateNotificationButton()
    {
        if (LocalNotificationsManager.NotificationsEnabled)
            notificationsImage.sprite = buttonGreenSprite;
        else
            notificationsImage.sprite = buttonRedSprite;
    }


    void SetRecoveryButton()
    {
        // The restore-purchases button is hidden on every platform except the iPhone and macOS
        // players.
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.OSXPlayer)
        {
            recoveryButton.gameObject.SetActive(false);
        }
    }

    public void OnMusicToggle()
    {
        if (SoundManager.getMusicEnabled())
            SoundManager.disableMusic();
        else
            SoundManager.enableMusic();

        UpdateMusicButton();
    }

    public void OnSfxToggle()
    {
        if (SoundManager.getSoundEnabled())
            SoundManager.disableSound();
        else
            SoundManager.enableSound();

        UpdateSfxButton();
    }

    /// <summary>
    /// Turning notifications on also registers for them; the new state goes to the server as "1" or
    /// "0" without waiting for a reply.
    /// </summary>
    public void OnNotificationToggle()
    {
        if (LocalNotificationsManager.NotificationsEnabled)
            LocalNotificationsManager.NotificationsEnabled = false;
        else
        {
            LocalNotificationsManager.NotificationsEnabled = true;
            LocalNotificationsManager.RegisterForNotifications();
        }

        ServerUserSettings request = new ServerUserSettings();
        request.acc = (int)TubiEnums.ServerRequests.UserSettings;
        request.param = "notifications_enabled";
        request.value = LocalNotificationsManager.NotificationsEnabled ? "1" : "0";
        GameMode_Base.Get().ActionManager.SendToServerAsync(request);

        UpdateNotificationButton();
    }

    public void RecoveryButton()
    {
        Purchaser.instance.RestorePurchases();
    }

    public override void CloseScreen()
    {
        
        if (GameMode_Base.Get().Player.getCurrentStateName() != StateCreateTubi.Name)
        {
            GM.Get().ShowGUI(TubiEnums.GUIType.TUBIINFO);
            GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
            GM.Get().ShowGUI(TubiEnums.GUIType.HOME);
        }

        // This calls a different overload of CloseScreen with false, so it does not recurse into
        // this override.
        CloseScreen(false);
        Debug.Log("El estado actual es: " + GameMode_Base.Get().Player.getCurrentStateName());
    }

    void openUrl(string url)
    {
        Application.OpenURL(url);
    }

}
