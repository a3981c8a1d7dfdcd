/*
 * Drives the add-friend screen. It resets its panels when opened, keeps the search field to digits
 * and dashes, sends a search request and shows the result, and offers Facebook and Android share
 * invites. SearchPlayer's reply comes back through ShowFriendData to ShowFriend. ShowFriend also
 * refreshes the friends list of an open extended profile screen. The add button is turned off
 * after each search and turned back on by AllowAddFriend, so one search goes out per edit of the
 * field. CheckFBButtons swaps the Facebook buttons when the screen opens and again after a login
 * attempt.
 */
using UnityEngine;
using UnityEngine.UI;

using Facebook.Unity;
using TMPro;
using System;

public class UIAddFriends : UIScreenBase {

	//input add friend id
	[Header("Search player")]
	[SerializeField]
	InputField playerToSearch;
	[SerializeField]
	Button addFriend;

	//invite players
	[Header("Invite players")]
	[SerializeField]
	GameObject playerFound;
	[SerializeField]
	GameObject playerNotFound;
	[SerializeField]
	TextMeshProUGUI playerFoundText;
	[SerializeField]
	Button fbLinkButton;
	[SerializeField]
	Button fbInviteButton;

	#region UIScreenBase

	/// <summary>
	/// Clears both result panels and the field each time the screen is filled, so an earlier search
	/// result is not shown again. It also sets the Facebook buttons to the current login state.
	/// </summary>
	public override void FillData ()
	{
		playerFound.SetActive (false);
		playerNotFound.SetActive (false);
		playerToSearch.text = string.Empty;
		CheckFBButtons();
	}

	public override void ShowData () {
	}
	#endregion
	/// <summary>
	/// Any exit code other than Ok leaves the result panels as they were.
	/// </summary>
	private void ShowFriendData(string response, bool code)
	{
		ServerFriendResponse resp = ServerController.Decode<ServerFriendResponse> (response);

		if (resp.code == (int)TubiEnums.ServerExitCode.Ok) {
			ShowFriend (resp);
		}
	}

	/// <summary>
	/// Rewrites the field with only its digits and '-' characters, in order, so "12a-3 4" becomes
	/// "12-34". It then turns the add button back on after SearchPlayer turned it off.
	/// </summary>
	public void AllowAddFriend()
	{
		string userid_aux = string.Empty;

		for (int i = 0; i < playerToSearch.text.Length; i++) 
		{
			if ((playerToSearch.text [i] >= '0' && playerToSearch.text [i] <= '9') || playerToSearch.text[i] == '-') 
			{
				userid_aux += playerToSearch.text [i];
			}
		}

		playerToSearch.text = userid_aux;
		addFriend.interactable = true;
	}

	public void SearchPlayer()
	{
		string user_to_search = playerToSearch.text;

		ServerFriends data = new ServerFriends ();
		data.acc = (int)TubiEnums.ServerRequests.Friends;
		data.user_id = user_to_search;
		data.operation = "SearchFriend";
		data.add_friend_subject = "_ui_friends_message_subject";
		data.add_friend_message = "_ui_friends_message_text";

		// The reply goes to ShowFriendData. The button is disabled right after sending, so the
		// same text cannot be sent again before the field is edited.
		GameMode_Base.Get ().ActionManager.SendToServer (data, ShowFriendData);
		addFriend.interactable = false;
		Tracker.trackEvent ("friend_action", "invite", "searchUser", 1);
	}

	public static void AddFriendResponse(string response, bool code)
	{
		Debug.Log(response+" "+code);
	}

	public void OnButtonFBLink()
	{
		if (!FB.IsLoggedIn) 
		{
			// CheckFBButtons is passed as the login callback, so the link button gives way to the
			// invite button once the login returns.
			FacebookController.Instance.CallFBLogin(CheckFBButtons);
		}
	}

	void CheckFBButtons()
	{
		if (FB.IsLoggedIn) 
		{
			fbLinkButton.gameObject.SetActive(false);
			fbInviteButton.gameObject.SetActive(true);
		}
		else 
		{
			fbLinkButton.gameObject.SetActive(true);
			fbInviteButton.gameObject.SetActive(false);
		}
	}

	public void OnButtonInvite()
	{
		// Shares the localized app link, title, message and picture through the Facebook SDK, with
		// no result callback.
		FB.ShareLink(
			new Uri(LocaleManager.getLiteral ("_share_app_url_fb")),
			"MyTubi", 
			LocaleManager.getLiteral ("_share_app_message"),
			new Uri(LocaleManager.getLiteral ("_share_app_picture_url")),
			null
		);

		Tracker.trackEvent ("friend_action", "invite", "sendInviteFacebook", 1);
	}

	public void ShowFriend(ServerFriendResponse friend_searched)
	{
		playerFound.SetActive (false);
		playerNotFound.SetActive (false);

		// A result counts as found only when its friend map has a non-empty "userid"; otherwise
		// the not-found panel is shown.
		if (friend_searched.friend.ContainsKey("userid") && !string.IsNullOrEmpty (friend_searched.friend ["userid"])) 
		{
			playerFound.SetActive (true);
			playerFoundText.text = LocaleManager.getLiteral ("_ui_friends_add_sent", "nickname", friend_searched.friend ["nickname"]);
			Tracker.trackEvent ("friend_action", "invite", "invitationSent", 1);

			// If the extended profile screen is open, its friends list asks the server for a fresh
			// list so the new entry appears there too.
			if(GM.Get ().IsScreenOpen (TubiEnums.GUIType.USERPROFILEEXTENDED))
			{

				Debug.Log("AcceptFriend 2");
				UIUserProfile profile = 
					GM.Get ().GetGUI (TubiEnums.GUIType.USERPROFILEEXTENDED).screen.GetComponent<UIUserProfile> ();

				Debug.Log("AcceptFriend 3");
				if (profile != null) {
					Debug.Log("AcceptFriend 4");
					profile.Friends.GetComponent<UIFriends> ().UpdateList ();
				}
			}
		}
		else
		{
			playerNotFound.SetActive (true);

			Debug.Log ("No player found with this id :(");
		}
	}

	public override void CloseScreen ()
	{
		playerToSearch.text = string.Empty;
		GM.Get ().DisableGUI (TubiEnums.GUIType.ADDFRIENDS);
	}

	public void OnButtonShareApp()
	{
		ShareLink (LocaleManager.getLiteral ("_share_app_url"));
	}

	public void ShareLink ( string url)
	{
		// An empty or null url does nothing, not even tracking.
		if (!string.IsNullOrEmpty (url))
		{
			string title = "MyTubi";
			// The player's own userid, passed through separeInParts with 4 and "-", fills the
			// "userid" slot of the localized message.
			string message = LocaleManager.getLiteral ("_share_app_message", "userid", LocaleManager.separeInParts (DB.DAO.accounts.userAccount.userid, 4, "-"));

			// Builds an Android ACTION_SEND intent of type text/plain, with the title as subject
			// and the message, a newline and the url as text. It then starts the intent from
			// Unity's current activity.
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), title);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),message +"\n"+url);
			var unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			var currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);

			Tracker.trackEvent ("friend_action", "invite", "sendInviteSocial", 1);

		}
	}

}
