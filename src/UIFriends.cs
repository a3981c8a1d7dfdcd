/*
 * Shows the player's friends list and its settings panel, and keeps both in step with the server.
 * Init requests the list once, plus the Facebook friends when logged in. Server replies reach
 * ShowFriendsData, which appends the player's own entry and hands the list to DisplayFriends to
 * rebuild the rows. Settings buttons flip a flag on the local account, send it, and repaint the
 * sprite without waiting for the reply. Accepted-friend push notifications reach ConfirmFriend,
 * which updates the matching row in place.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using Facebook.Unity;
using TMPro;

public class UIFriends : MonoBehaviour 
{

	//Facebook
	[Header("Invite buttons")]
	[SerializeField]
	Button syncFacebook;
	[SerializeField]
	Button addFriend;

	//config button
	[Header("Friends Settings")]
	[SerializeField]
	Button settingsButton;
	[SerializeField]
	GameObject settingsPanel;
	[SerializeField]
	Image buttonAllowDuels;
	[SerializeField]
	Image buttonVisible;
	[SerializeField]
	Image buttonRequest;

	[Header("Button sprites")]
	[SerializeField]
	Sprite buttonGreenSprite;
	[SerializeField]
	Sprite buttonRedSprite;

	//friends info

	[Header("Friends Info")]
	//basics
	[SerializeField]
	GameObject contentParent;

	[Header("Friends ranking")]
	[SerializeField]
	GameObject offline;
	[SerializeField]
	TextMeshProUGUI friends_online;

	[SerializeField]
	GameObject friendsPanel;
	[SerializeField]
	GameObject notFriendsPanel;

	/// <summary>
	/// One row per entry DisplayFriends saw, including unconfirmed ones that are later dropped from
	/// friends; OnlineToggle and ConfirmFriend walk this list.
	/// </summary>
	private List<GameObject> friend_item;
	private List<FriendData> friends;
	/// <summary>
	/// Set to true by UpdateList and by the visible and accept-request buttons. It is reset only by
	/// OnButtonSyncFB, so that Init reloads after a Facebook login.
	/// </summary>
	private bool friends_loaded = false; //bool to load only once

	void Start () 
	{
		// StartFriendIds is called on the action manager when this object starts.
		OneSignalController.Instance.RegisterNotificationReceivedEvent (NotificationReceived);
		GameMode_Base.Get ().ActionManager.StartFriendIds ();
	}

	void OnDestroy() 
	{
		OneSignalController.Instance.UnRegisterNotificationReceivedEvent (NotificationReceived);
		// Sends the reward ids that rows collected through ActionManager.AddFriendId;
		// OnApplicationQuit sends them as well.
		GameMode_Base.Get ().ActionManager.SendFriendsRewards ();
	}

	void OnApplicationQuit()
	{
		GameMode_Base.Get ().ActionManager.SendFriendsRewards ();
	}

	public void Init()
	{
		if (!friends_loaded) //построит список только один раз(пока мы не перезагрузимся)
		{
			if (FB.IsLoggedIn) 
			{
				// The Facebook friend list comes back to AddFbFriends, which forwards the ids to
				// the server. The sync button is hidden since the account is already linked.
				FB.API ("/me/friends?fields=id,name", HttpMethod.GET, AddFbFriends);
				syncFacebook.gameObject.SetActive (false);
				Tracker.trackEvent ("KPI", "Other", "FacebookLogged", 1);
			} 
			else if (syncFacebook != null) 
			{
				syncFacebook.gameObject.SetActive (true);
			}
			UpdateList();
		}
		// These run on every Init, even when the list is already loaded, so the settings panel
		// starts closed and the filter label matches the filter.
		HidePopupInfo ();
		setToggleButtonState ();
	}	

	public void UpdateList()
	{
		ServerFriends data = new ServerFriends ();
		data.acc = (int)TubiEnums.ServerRequests.Friends;
		data.operation = "GetList";

		GameMode_Base.Get ().ActionManager.SendToServer (data, ShowFriendsData);
		// The flag is set as soon as the request is sent, not when the reply arrives, so a later
		// Init does not send it again either way.
		friends_loaded = true;
	}

	//добавление фэйсбук 
	public void AddFbFriends(IGraphResult result)
	{
		// Expects the Graph result's "data" entry to be a list of maps, one per friend; an empty
		// list sends nothing.
		List<object> friend_id = result.ResultDictionary["data"] as List<object>;

		if(friend_id.Count > 0)
		{
			ServerFriends data = new ServerFriends ();
			data.acc = (int)TubiEnums.ServerRequests.Friends;
			data.operation = "FacebookFriends";
			
			for (int i = 0; i < friend_id.Count; i++) 
			{
				Dictionary<string, object> data_friend_id = friend_id[i] as Dictionary<string, object>;
				if(data_friend_id.ContainsKey("id"))
				{
					// Ids are joined with commas, and the comma is left off after the last index,
					// so ids a, b, c give "a,b,c".
					if( i < friend_id.Count-1)
						data.facebook_id += data_friend_id["id"]+",";
					else
						data.facebook_id+= data_friend_id["id"];
				}
			}	

			// The reply is handled like a list reply through FriendAccepted, which passes it on
			// only when the call reports success.
			GameMode_Base.Get ().ActionManager.SendToServer (data, FriendAccepted);
		}
	}

	//пришли данные с сервера
	private void ShowFriendsData(string response, bool code)
	{
		ServerFriendResponse resp = ServerController.Decode<ServerFriendResponse> (response);

		if (resp.code == (int)TubiEnums.ServerExitCode.Ok) 
		{
			// The server list becomes the working list and the player's own entry is appended, so
			// a list with no friends still holds one entry. DisplayFriends treats one entry or
			// fewer as having no friends.
			friends = resp.friend_list;

			FriendData aux_friend = new FriendData();
			aux_friend.nickname = DB.DAO.accounts.userAccount.nickname;
			aux_friend.elo = DB.DAO.accounts.userAccount.elo;
			aux_friend.userid = DB.DAO.accounts.userAccount.userid;
			aux_friend.confirmed = 1; //наш профиль всегда confirmed!!!!!!!!
			aux_friend.online = 0; // они показывают его всегда offline - это правильно - это мы.. всегда офлайн -могли бы сделать онлайн условно

			friends.Add(aux_friend);
			Debug.Log(friends.Count);
			DisplayFriends ();


		}
		else if(resp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || resp.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
		{
			//nothing
		}
		else 
		{
			// Reached by any code other than Ok and the two not-enough-currency codes, which are
			// ignored.
			Debug.LogError ("Error:" + response);
		}

		Debug.Log(response+" "+code);
	}

	void setToggleButtonState()
	{
		// The connected label with a white icon when only online friends are shown; the all label
		// with a half-transparent black icon otherwise.
		if (filter_only_online) {
			onlineFilterText.text = LocaleManager.getLiteral ("_ui_friends_connected");
			onlineFilterIcon.color = Color.white;
		} else {
			onlineFilterText.text = LocaleManager.getLiteral ("_ui_friends_filter_all");
			onlineFilterIcon.color = new Color(0,0,0,0.5f);
		}
	}


	//----------------------Settins Button============================

	public Image onlineFilterIcon;
	public TextMeshProUGUI onlineFilterText;
	private bool filter_only_online = false;

	/// <summary>
	/// Flips the filter and then sets each row active when the filter is off, or when its friend is
	/// online. Rows without a UIFriendsItem are left as they are.
	/// </summary>
	public void OnlineToggle()
	{
		filter_only_online = !filter_only_online;

		setToggleButtonState ();

		if (friend_item != null)
		{
			foreach (GameObject f in friend_item)
			{
				if (f != null)
				{
					UIFriendsItem itemScript=f.GetComponent<UIFriendsItem>();
					if(itemScript!=null)
					{
						f.SetActive(
							(!filter_only_online) ||
							(filter_only_online && itemScript.friend.online==1));
					}
				}
			}
		}
	}

	public void OnButtonSyncFB()
	{
		if (!FB.IsLoggedIn) 
		{
			// Clearing the flag lets Init, passed as the login callback, request the list again
			// with the Facebook friends included. The sync button is hidden either way.
			friends_loaded = false;
			FacebookController.Instance.CallFBLogin(Init);
		}
		syncFacebook.gameObject.SetActive (false);
	}

	public void ButtonAddFriend()
	{
		GM.Get ().ShowGUI (TubiEnums.GUIType.ADDFRIENDS);
	}

	public void FriendAccepted(string response, bool code)
	{
		// Only replies reported with code true are shown.
		if (code) 
		{
			ShowFriendsData (response, code);
		}
	}

	public void DisplayFriends()
	{
		if (friends.Count > 1) 
		{
			// Sorting ascending by elo and then reversing gives descending order, so elos 1200,
			// 900, 1500 are shown as 1500, 1200, 900.
			friends.Sort ((FriendData a, FriendData b) => 
				{
					return a.elo.CompareTo (b.elo);
				}
			);
			friends.Reverse ();

			int friends_online_count = 0;

			// Old rows are destroyed before new ones are built, so calling this again replaces the
			// list instead of adding to it.
			if (friend_item != null) 
			{
				foreach (GameObject a in friend_item)
				{
					Destroy (a);
				}

				friend_item.Clear ();
			}
			else 
			{
				friend_item = new List<GameObject> ();
			}

			for (int i = 0; i < friends.Count; i++) 
			{
				// Only entries that are both online and confirmed count toward the online number.
				// The player's own entry is set offline, so it never counts.
				if (friends [i].online == 1 && friends [i].confirmed == 1) 
				{
					friends_online_count++;
				}
			
				GameObject newFriendItem = TSResources.GUI.Friends.GUI_Friends_Friend_Item.Instantiate();
				newFriendItem.SetActive (true);
				newFriendItem.transform.SetParent (offline.transform, false);


				// The player's own entry is built with isFriend false, so it gets no reward or
				// duel controls.
				if (friends[i].userid == DB.DAO.accounts.userAccount.userid) 
				{
					newFriendItem.GetComponent<UIFriendsItem> ().Init(friends [i],false, false);
				}
				else
				{
					newFriendItem.GetComponent<UIFriendsItem> ().Init(friends [i],false, true);
				}
			

				friend_item.Add (newFriendItem);

				// Unconfirmed entries keep their row but leave friends, and i is stepped back so
				// the entry that moved into slot i is not skipped. The row stays in friend_item,
				// where ConfirmFriend can find it later.
				if (friends [i].confirmed == 0)
				{
					friends.Remove (friends [i]);
					i--;
				}
			}

			if (friends_online.gameObject)
				friends_online.text = "(" + friends_online_count + "/" + (friends.Count- 1) +")";

			friendsPanel.SetActive (true);
			notFriendsPanel.SetActive (false);
		}
		else
		{
			// One entry or none means only the player's own entry is present, so the empty panel
			// is shown instead.
			friendsPanel.SetActive (false);
			notFriendsPanel.SetActive (true);
		}
	}

	public void UpdateRequestsButton()
	{
		if (DB.DAO.accounts.userAccount.requests == 1) 
		{
			buttonRequest.GetComponent<Image> ().sprite = buttonGreenSprite;
		} 
		else 
		{
			buttonRequest.GetComponent<Image> ().sprite = buttonRedSprite;
		}
	}

	public void UpdateVisibleButton()
	{
		if (DB.DAO.accounts.userAccount.visible == 1) 
		{
			buttonVisible.GetComponent<Image> ().sprite = buttonGreenSprite;
		} 
		else 
		{
			buttonVisible.GetComponent<Image> ().sprite = buttonRedSprite;
		}
	}

	public void UpdateDuelsButton()
	{
		if (DB.DAO.accounts.userAccount.allow_duels == 1) 
		{
			buttonAllowDuels.GetComponent<Image> ().sprite = buttonGreenSprite;
		} 
		else 
		{
			buttonAllowDuels.GetComponent<Image> ().sprite = buttonRedSprite;
		}
	}

	public void OnVisibleButton()
	{
		ServerFriends data = new ServerFriends ();
		data.acc = (int)TubiEnums.ServerRequests.Friends;
		data.operation = "SetVisible";

		friends_loaded = true;

		// The local flag is flipped at once and the reply is only logged, so the sprite repaints
		// from the new value without waiting for the server.
		if (DB.DAO.accounts.userAccount.visible == 1) 
		{
			data.visible = 0;
			DB.DAO.accounts.userAccount.visible = 0;
		}
		else 
		{
			data.visible = 1;
			DB.DAO.accounts.userAccount.visible = 1;
		}

		GameMode_Base.Get ().ActionManager.SendToServer (data, AllowDuelsOrVisible);
		UpdateVisibleButton ();
	}

	public void OnAcceptReqButton()
	{
		ServerFriends data = new ServerFriends ();
		data.acc = (int)TubiEnums.ServerRequests.Friends;
		data.operation = "SetAcceptRequest";

		friends_loaded = true;
		
		if (DB.DAO.accounts.userAccount.requests == 1) 
		{
			data.accept_req = 0;
			DB.DAO.accounts.userAccount.requests = 0;
		}
		else 
		{
			data.accept_req = 1;
			DB.DAO.accounts.userAccount.requests = 1;
		}
		// This setting goes through ServerController._instance.SendMessage rather than the action
		// manager used by the other two.
		ServerController._instance.SendMessage (data, AllowDuelsOrVisible);
		UpdateRequestsButton ();
	}

	public void OnDuelsButton()
	{
		ServerFriends data = new ServerFriends ();
		data.acc = (int)TubiEnums.ServerRequests.Friends;
		data.operation = "AllowDuels";

		if (DB.DAO.accounts.userAccount.allow_duels == 1) 
		{
			data.allow_duels = 0;
			DB.DAO.accounts.userAccount.allow_duels = 0;

			// ChangeDuelValues reaches every UIFriendsItem that registered UpdateValues, turning
			// row duel buttons off, or back on where the row allowed it.
			GameMode_EventManager.TriggerEvent (new ChangeDuelValues (false));
		}
		else 
		{
			data.allow_duels = 1;
			DB.DAO.accounts.userAccount.allow_duels = 1;
			GameMode_EventManager.TriggerEvent (new ChangeDuelValues (true));
		}

		GameMode_Base.Get ().ActionManager.SendToServer (data, AllowDuelsOrVisible);
		UpdateDuelsButton ();
	}

	private void AllowDuelsOrVisible(string response, bool code)
	{
		Debug.Log (response);
	}

	public void ShowPopupInfo()
	{
		// The three sprites are repainted from the account flags before the panel opens.
		HidePopupInfo ();

		UpdateVisibleButton ();
		UpdateDuelsButton ();
		UpdateRequestsButton ();

		if (settingsPanel) 
		{
			settingsPanel.SetActive (true);
		}
	}

	public void HidePopupInfo()
	{
		if (settingsPanel) 
		{
			settingsPanel.SetActive (false);
		}
	}


	/// <summary>
	/// Each of the four keys becomes an empty string when missing, so processNotification compares
	/// against empty text rather than null.
	/// </summary>
	private void NotificationReceived(Dictionary<string, object> extra_data)
	{
		if (extra_data != null) 
		{
			string action = string.Empty;
			string type = string.Empty;
			string data_reference = string.Empty;
			string link = string.Empty;

			if (extra_data.ContainsKey("action"))
			{
				action = extra_data["action"].ToString();
			}
			if (extra_data.ContainsKey("type"))
			{
				type =  extra_data["type"].ToString();
			}
			if (extra_data.ContainsKey("data_reference"))
			{
				data_reference = extra_data["data_reference"].ToString();
			}
			
			if (extra_data.ContainsKey("link"))
			{
				link = extra_data["link"].ToString();
			}

			processNotification (action, type, data_reference, link);
		}
	}

	private void processNotification(string action, string type, string data_reference, string link)
	{
		Debug.Log ("Notification ActionManager5 ac=" + action + " t=" + type + " da=" + data_reference + " l=" + link);

		// Only a type "1" private message with link "friend_added" is acted on, with
		// data_reference taken as the accepting userid.
		if (action == "private_message" && type == "1")
		{
			if (link == "friend_added") 
			{
				ConfirmFriend (data_reference);
			}
		}
	}

	public void ConfirmFriend(string userid)
	{
		Debug.Log ("ConfirmFriend 1 " + userid);

		// There is nothing to update before DisplayFriends has built rows.
		if (friend_item == null)
			return;
		foreach (GameObject f in friend_item)
		{
			UIFriendsItem item_friend = f.GetComponent<UIFriendsItem>();
			Debug.LogError ("Notification ActionManager " +item_friend.friend.userid );

			if (item_friend.friend.userid == userid) 
			{
				// The row's FriendData is marked confirmed and the row is re-initialised as a
				// friend. The friends list and the online count text are not rebuilt here.
				item_friend.friend.confirmed = 1;
				item_friend.Init (item_friend.friend, false, true);
			}
		}
	}
}
