/*
 * Drives one row of the friends list: name, elo and rank sprite, online dot, pending state, a
 * reward button with a countdown, and a duel button. Init first makes everything visible and
 * enabled, and after that only turns things off, so each later check can only narrow what the row
 * allows. Rows listen to ChangeDuelValues for the player's own duel setting and stop listening on
 * destroy. Duel, profile and reward actions send requests through the action manager and react in
 * the callbacks below.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Facebook.Unity;

public class UIFriendsItem : MonoBehaviour
{
	public CanvasGroup cgroup;
	public TextMeshProUGUI nameText;
	public TextMeshProUGUI rankText;
	public TextMeshProUGUI pendingText;
	public GameObject rewardBackground;
	public GameObject pending;
	public Image rankImage;
	public Image onlineImage;
	public Sprite[] rankSprite;

	public Button duelFriendButton;
	public Button rewardButton;

	public FriendData friend;
	bool reward_send = false;
	// Init's decision for this row before the player's own allow_duels; UpdateValues keeps it.
	bool duel_allowed = false;

	/// <summary>
	/// Server time when the current reward wait began; -1 means no countdown, which Update checks
	/// with "&gt; 0".
	/// </summary>
	public long time_start = -1;

	public void Init(FriendData _friend,bool isOnline, bool isFriend ) 
	{
		friend = _friend;

		nameText.text = LocaleManager.getLiteral (friend.nickname);
		rankText.text = LocaleManager.formatNumber (friend.elo);
		rankImage.sprite = GetEloImage(friend.elo);
		onlineImage.gameObject.SetActive(friend.online==1);
		cgroup.alpha = 1;
		enableFriendDuelButton (true);

		pending.SetActive (false);

		rewardBackground.SetActive (true);
		pendingText.gameObject.SetActive (false);

		if (friend.userid == DB.DAO.accounts.userAccount.userid) 
		{
			Debug.Log ("erestu? soy yo!");
			enableFriendDuelButton (false);
			rewardButton.gameObject.SetActive (false);

		}
		else if (friend.confirmed == 0)
		{
			Debug.Log ("no confirmado");
			enableFriendDuelButton(false);
			rewardButton.gameObject.SetActive (false);
			pending.SetActive (true);
			rewardBackground.SetActive (false);
			cgroup.alpha = 0.6f;
		}
		else if (isFriend == false)
		{
			rewardButton.gameObject.SetActive (false);
			Debug.Log ("no amigo");
			enableFriendDuelButton(false);
		}
		else 
		{
			// can_reward 0 hides the reward button and starts the countdown from now, which Update
			// shows in pendingText.
			if (friend.can_reward == 0)
			{
				rewardButton.gameObject.SetActive (false);
				time_start = GameMode_Base.Get ().ActionManager.ServerInstance.GetTime ();
				pendingText.gameObject.SetActive (true);
			}
			else if (friend.online == 1)
			{
				rewardButton.gameObject.SetActive (true);
			}
			else
			{
				rewardButton.gameObject.SetActive (true);
				rewardButton.interactable = true;
				enableFriendDuelButton (true);
			}

			if (friend.allow_duels == 0) 
			{
				enableFriendDuelButton(false);
			}
		}

		//TUTORIAL
		if (DB.DAO.accounts.userAccount.tutorial_cards != 1) 
		{
			Debug.Log ("estoy en el tutorial");
			enableFriendDuelButton(false);
		}

		//ACTIVE BUTTON PART
		duel_allowed = duelFriendButton.interactable;
		if (DB.DAO.accounts.userAccount.allow_duels != 1) 
		{
			enableFriendDuelButton(false);
		}

		//IF FEATURE_DISABLED else
		if(DB.DAO.game_balance.feat_friend_duels_enabled != null && DB.DAO.game_balance.feat_friend_duels_enabled.value ==1)
		{
			// The duel button is shown only when the feature value exists and equals 1; otherwise
			// it is hidden and disabled.
			duelFriendButton.gameObject.SetActive (true);
		}
		else
		{
			duelFriendButton.gameObject.SetActive (false);
			Debug.Log ("duelos amigos no lo tiene definido o vete  a saber");
			enableFriendDuelButton(false);
		}

		// Registers for changes to the player's duel setting; OnDestroy removes the listener.
		GameMode_EventManager.AddListener<ChangeDuelValues> (UpdateValues);
	}

	public void UpdateValues(ChangeDuelValues eEvent)
	{
		// The event can enable the button only where Init allowed it before checking the player's
		// own setting. When duel_allowed is false, the button stays off whatever the event says.
		enableFriendDuelButton (eEvent.value && duel_allowed);
	}

	public void ShowFriendProfile()
	{
		string userid = friend.userid;

		ServerUserProfile data = new ServerUserProfile ();
		data.acc = (int)TubiEnums.ServerRequests.UserProfile;
		data.userid = userid;

		GameMode_Base.Get ().ActionManager.SendToServer (data, ProcessUserProfile);
	}

	public void ProcessUserProfile(string response, bool ok)
	{
		if (ok && response != null) 
		{
			Debug.Log ("antes decode");
			UserProfileResponse profile = ServerController.Decode<UserProfileResponse> (response);
			Debug.Log ("despues decode num_characters" + profile.num_characters);
			if (profile.code == (int)TubiEnums.ServerExitCode.Ok) 
			{
				GM.Get ().GetGUI (TubiEnums.GUIType.USERPROFILE).screen.GetComponent<UIProfile> ().fill (profile);
				// The profile screen is filled and given this row's accepts_requests before it is
				// shown.
				GM.Get ().GetGUI (TubiEnums.GUIType.USERPROFILE).screen.GetComponent<UIProfile> ().AcceptsRequests (friend.accepts_requests);
				GM.Get ().ShowGUI (TubiEnums.GUIType.USERPROFILE);
			} 
			else 
			{
				Debug.LogError ("Error:" + response);
			}
		} 
		else 
		{
			// A failed call or a null response shows the connection-error alert instead of the
			// profile.
			GM.Get().ShowAlert(LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"), 
				LocaleManager.getLiteral ("_ui_server_connection_error_alert_desc"), 
				LocaleManager.getLiteral ("_ui_accept"), false,null);
			Debug.Log ("No hay sesion, servidor no Disponible.");
		}
	}

	void Update()
	{
		if (time_start > 0)
		{
			//calculamos
			long current = GameMode_Base.Get ().ActionManager.ServerInstance.GetTime ();
			long delta = current - time_start;
			// Time left is the wait minus the elapsed server time. For example, reward_time 86400,
			// start 1000 and now 4600 give a delta of 3600 and 82800 left.
			long timeLeft = friend.reward_time-delta;
			// At zero or below, the countdown stops and the reward button comes back.
			if (timeLeft <= 0) {
				time_start = -1;
				rewardButton.gameObject.SetActive (true);
				pendingText.gameObject.SetActive (false);
			}
			else
				pendingText.text = "" + LocaleManager.formatHoursTimeLeft (timeLeft);
		}
		
	}

	public void DuelFriend()
	{
		Debug.Log ("enviando invitgacion!!!!!!! en duelfirend" + friend.userid);
		ServerDuelFriends data = new ServerDuelFriends ();
		data.acc = (int)TubiEnums.ServerRequests.DuelFriend;
		data.operation = 0;
		data.user_id = friend.userid;
		GameMode_Base.Get().ActionManager.SendToServer(data, showWaitingPlayer);

		// The button stays off while the challenge request is pending; showWaitingPlayer turns it
		// on again after any reply.
		enableFriendDuelButton(false);

		Tracker.trackEvent ("friend_action", "duel", "askDuel", 1);
		Tracker.trackEvent ("KPI", "CardGame", "AskDuel", 1);

		Debug.Log ("track ask duel");
	}

	public void showWaitingPlayer(string response, bool code)
	{
		// The reply is decoded only when the call succeeded and returned text; otherwise resp is
		// null and no popup appears.
		ServerReceiveDataBase resp = (code && response != null) ? ServerController.Decode<ServerReceiveDataBase> (response) : null; 
		if(resp != null && resp.code == (int)TubiEnums.ServerExitCode.Ok)
		{
			Debug.Log ("w8 player");

			GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().init(
				TubiEnums.DuelPopup.Retando, 
				friend.nickname, friend.userid);
			GM.Get().ShowGUI(TubiEnums.GUIType.ALERTDUELFRIEND);

			GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().showPopUp(TubiEnums.DuelPopup.Retando);
		}

		enableFriendDuelButton(true);
	}

	public void SendReward()
	{
		// Once reward_send is set, later presses return at once, so the same friend id is not
		// added twice by this row.
		if (reward_send)
		{ 
			return;
		}

		reward_send = true;

		var an = rewardButton.GetComponent<Animator> ();

		if (an != null)
		{
			an.SetTrigger("goAway");
		}
		// The id is collected by the action manager; UIFriends sends the collected ids when it is
		// destroyed or the app quits.
		GameMode_Base.Get().ActionManager.AddFriendId(friend.userid);
		time_start = GameMode_Base.Get ().ActionManager.ServerInstance.GetTime ();

		pendingText.gameObject.SetActive (true);

		// The countdown starts again from the full wait of 86400.
		friend.reward_time = 86400L;

		Tracker.trackEvent ("friend_action", "reward", "sendReward", 1);

	}

	public Sprite GetEloImage(int elo)
	{
		int tier = DB.DAO.accounts.getTier (elo);
		// Tiers outside 1..rankSprite.Length are clamped before indexing. With 5 sprites, tier 7
		// uses index 4 and tier 0 uses index 0.
		tier = Mathf.Clamp (tier,1,rankSprite.Length); //pasanos los rangos
		return rankSprite [tier - 1];
	}


	public void enableFriendDuelButton(bool b)
	{
		Debug.Log ("enable:" + b);
		// Only interactable changes here; whether the button is shown at all is set from the
		// feature value in Init.
		duelFriendButton.interactable = b;
	}

	private void OnDestroy()
	{
		GameMode_EventManager.RemoveListener<ChangeDuelValues> (UpdateValues);
	}
}
