/*
 * Boot scene: it picks a quality level from the screen width, loads saved data and sends launch
 * analytics, then sets up Facebook and Google Play Games sign-in. Sign-in ends in
 * ProcessAuthentication whether it succeeds, fails or throws. That starts JumpToScene, which keeps
 * this screen up for at least min_wait_time real seconds before loading SplashScreen. While a
 * Facebook login started from the button is pending, waiting_facebook makes ProcessAuthentication
 * ignore other calls; the Facebook callback clears it and then calls ProcessAuthentication itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facebook.Unity;
using UnityEngine.Android;
using System;
using UnityEngine.SocialPlatforms;

public class PreSplashScreen : MonoBehaviour
{
    public Button facebookButton;
    /// <summary>
    /// True while a Facebook login started by the button is pending.
    /// </summary>
    public bool waiting_facebook = false;

    /// <summary>
    /// Stays -1 until the first Update records the real time; JumpToScene measures the wait from
    /// it.
    /// </summary>
    private float start_time;

    public float min_wait_time = 2.0f;

    void SetQuality()
    {
        string[] names = QualitySettings.names;
        // Defaults used when no level is named low or normal; names are compared without regard to
        // case.
        int normal = 0;
        int low = 1;
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i];
            if (name.ToLower() == "low")
            {
                low = i;
            }
            else if (name.ToLower() == "normal")
            {
                normal = i;
            }
        }
        Debug.Log("Setting quality " + Screen.width + " " + QualitySettings.GetQualityLevel() + " low=" + low + " normal=" + normal);
        // Screens narrower than 1080 pixels get low and others get normal. The level is set only
        // when it differs, and expensive changes are applied with it.
        if (Screen.width < 1080)
        {
            if (QualitySettings.GetQualityLevel() != low)
            {
                Debug.Log("Setting quality low " + Screen.width + " " + low);
                QualitySettings.SetQualityLevel(low, true);
            }
        }
        else
        {
            if (QualitySettings.GetQualityLevel() != normal)
            {
                Debug.Log("Setting quality normal " + Screen.width + " " + normal);
                QualitySettings.SetQualityLevel(normal, true);
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        SetQuality();
        DB.DAO.loadGame(null);
        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00001_splashScreenLogin", string.Empty);

        
        
        DateTime daysDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // Current Unix time in whole seconds.
        long ScoreDate = (long)(System.DateTime.UtcNow.Subtract(daysDate)).TotalSeconds;

        // AppExecutions counts launches. 0 means first run, which also stores the start time for
        // the two-week check.
        if (PlayerPrefs.GetInt("AppExecutions", 0) == 0)
        {
            PlayerPrefs.SetInt("AppExecutions", 1);
            Tracker.trackLaunch(GameAnalyticsSDK.GAProgressionStatus.Start, "first_launch");
            Tracker.trackLaunch(GameAnalyticsSDK.GAProgressionStatus.Complete, "first_launch");
            PlayerPrefs.SetFloat("FirstTimePlayed", (float)ScoreDate);

        }
        else
        {
            int appExecutions = PlayerPrefs.GetInt("AppExecutions", 0);
            appExecutions = appExecutions + 1;
            PlayerPrefs.SetInt("AppExecutions", appExecutions);

            // Milestone events fire only on exactly the 2nd and the 10th launch.
            if (appExecutions == 2)
            {
                Tracker.trackEvent("KPI", "General", "TwoTimesExecutions", 1);
                Debug.Log("Trackenado 2 entradas");
            }
            if (appExecutions == 10)
            {
                Tracker.trackEvent("KPI", "General", "TenTimesExecutions", 1);
                Debug.Log("Trackenado 10 entradas");
            }


            long date = (long)PlayerPrefs.GetFloat("FirstTimePlayed", 0);
            long today = ScoreDate;

            // 1209600 seconds is 14 days, so this holds from two weeks after the first launch; the
            // Tracket flag lets the event go out only once.
            if (today > date + 1209600)
            {
                if (PlayerPrefs.GetInt("Tracket", 0) == 0)
                {
                    Tracker.trackEvent("KPI", "General", "TwoWeeksPlayer", 1);
                   
                    Debug.Log("Two weeks player");
                }
                PlayerPrefs.SetInt("Tracket", 1);
            }
        }



        TimeZone zone = TimeZone.CurrentTimeZone;
        TimeSpan localTimeSpan = zone.GetUtcOffset(DateTime.Now);
        // Local offset from UTC in hours at this moment, for example 2 for UTC+2.
        Tracker.trackEvent("start", "location", "timezone",
        (float)localTimeSpan.TotalHours);
        start_time = -1;

        try
        {

            // Hidden until FacebookInit finds the SDK ready and no user logged in.
            facebookButton.gameObject.SetActive(false);
            FacebookController.Instance.Init(FacebookInit);
            GooglePlayGames.PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(ProcessAuthentication);
        }
        catch (Exception)
        {
            // An exception during setup still moves on as a failed sign-in, so the screen still
            // advances.
            ProcessAuthentication(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (start_time < 0)
        {
            start_time = Time.realtimeSinceStartup;
        }
    }
    private void FacebookInit()
    {
        if (facebookButton != null)
        {
            if (FB.IsInitialized)
            {
                if (FB.IsLoggedIn)
                {
                    facebookButton.gameObject.SetActive(false);
                }
                else
                {
                    facebookButton.gameObject.SetActive(true);
                }

            }
            else
            {
                facebookButton.gameObject.SetActive(false);
            }
        }

    }

    void ProcessAuthentication(bool success)
    {
        if (waiting_facebook)
        {
            return;
        }
        Debug.Log("Login process " + success);
        if (success)
        {
            Debug.Log("social id " + Social.localUser.id);
            if(AccessToken.CurrentAccessToken != null)
            {
                Debug.Log("FB id=" + AccessToken.CurrentAccessToken.UserId);
            }
        }
        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00001_splashScreenLogin", string.Empty);
        Debug.Log("Track done");
        // The callback may arrive after this object is gone. Unity's null comparison is true for a
        // destroyed object, so no coroutine starts then.
        if (this != null && this.gameObject != null)
        {
            Debug.Log("Not null");
            StartCoroutine(JumpToScene());
            Debug.Log("done");
        }
    }

    IEnumerator JumpToScene()
    {
        Debug.Log("TIME " + (Time.realtimeSinceStartup - start_time));
        // For example, with min_wait_time 2 and 0.5 s elapsed it waits 1.5 s more; once 2 s have
        // passed it loads at once.
        if (Time.realtimeSinceStartup - start_time < min_wait_time)
        {
            yield return new WaitForSecondsRealtime(min_wait_time - (Time.realtimeSinceStartup - start_time));
        }
        SceneManager.LoadSceneAsync("SplashScreen");
    }

    public void FacebookLoginButton()
    {
        // Set before the login call, so a sign-in result arriving in the meantime is dropped and
        // only this callback moves on.
        waiting_facebook = true;
        FacebookController.Instance.CallFBLogin(() =>
        {
            waiting_facebook = false;
            if (FB.IsLoggedIn)
            {
                Tracker.trackEvent("KPI", "Other", "FacebookLogged", 1);
                Debug.Log("kpi facebook");
               
            }
            ProcessAuthentication(FB.IsLoggedIn);
        });
    }
}
