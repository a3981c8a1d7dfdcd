/*
 * Sign-in choice screen. FillData makes each login button interactable only while its service is
 * not signed in, and the button handlers start Facebook or Social sign-in with the splash-screen
 * game mode's callbacks.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIAlertAlreadyHaveAccount : UIScreenBase
{
    public GameObject googlePanel;
    public GameObject applePanel;

    public Button facebookButton;
    public Button googleButton;
    public Button appleButton;

    public override void FillData()
    {

        Debug.Log("FACEBOOK");
        if (facebookButton != null)
        {
            if (FB.IsLoggedIn)
            {
                Debug.Log("FACEBOOK logged");
                facebookButton.interactable = false;

            }
            else
            {
                Debug.Log("FACEBOOK not logged");
                facebookButton.interactable = true;
            }
        }

        

        


        // The Google panel is always shown and the Apple panel always hidden here.
        googlePanel.SetActive(true);
        applePanel.SetActive(false);

        if (Social.localUser.authenticated)
        {
            googleButton.interactable = false;
        }
        else
        {
            googleButton.interactable = true;
        }

    }

    public override void ShowData()
    {

    }

    public void OnFacebookButton()
    {
        // The cast expects the current game mode to be GameMode_SplashScreen; any other mode
        // throws InvalidCastException.
        FacebookController.Instance.CallFBLogin(((GameMode_SplashScreen)GameMode_Base.Get()).FacebookLoginCallback);
    }
    public void OnGoogleButton()
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(((GameMode_SplashScreen)GameMode_Base.Get()).GoogleLoginCallback);
        }
        else
        {

        }
    }

    public void OnAppleButton()
    {
        // Uses the same Social sign-in and GoogleLoginCallback as the Google button.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(((GameMode_SplashScreen)GameMode_Base.Get()).GoogleLoginCallback);
        }
        else
        {

        }
    }






    public override void CloseScreen()
    {
        // After the base close, the screen object itself is deactivated.
        base.CloseScreen();
        this.gameObject.SetActive(false);
    }

}
