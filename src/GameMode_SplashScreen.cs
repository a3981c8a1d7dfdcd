/*
 * Runs the startup login flow behind the splash screen. FinishCustomScene starts a server session
 * whose reply goes to processLogin. processLogin either restores a cloud save, asks for a
 * nickname, creates or refreshes the local account, or shows an alert whose OK button starts a new
 * session. A refreshed account goes through CheckDataAndStart's version checks to readyToStart and
 * startGame. startGame loads the house scene, first sending a player sync request unless a cloud
 * save was just applied or the session has expired. The progress bar moves through 0.2, 0.25, 0.3
 * and 0.35 along this path. selectedNickname and isCloudsave carry state between these callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DB;
using TubiEnums;
using System;
using UnityEngine.SceneManagement;
using Facebook.Unity;
public class GameMode_SplashScreen :  GameMode_Base{
	/// <summary>
	/// Set only by AskUserName and resent by the retry alerts, so a retry after an error keeps the
	/// nickname already entered; empty until then.
	/// </summary>
	string selectedNickname = string.Empty;
	/// <summary>
	/// Set by SetCloudSave; startGame reads it to skip the sync request and load the house scene
	/// directly.
	/// </summary>
	bool isCloudsave = false;

	public override void FinishCustomScene ()
	{

		// GetInt returns 0 when the key is missing, so the first-launch event is tracked only when
		// the stored count is exactly 1.
		if(PlayerPrefs.GetInt("AppExecutions",0) == 1)
		{
			Tracker.trackLaunch(GameAnalyticsSDK.GAProgressionStatus.Complete, "first_launch");
		}
		LocalNotificationsManager.RegisterForNotifications ();
		LocalNotificationsManager.ClearAllNotifications ();

		UISplashScreen.setPercent (0.2f);
		ServerController._instance.setServerData( Time.realtimeSinceStartup, string.Empty, ServerController.getLocalTime(), false);

		Debug.Log ("<color=orange>============>>>> clear session</color>");
		// The third argument is true when the local account table is empty; every StartSession
		// call in this class computes it the same way except SetCloudSave (false) and
		// ClearLocalAccount (true).
		ServerController._instance.StartSession( processLogin, string.Empty, DAO.accounts.fill().Count == 0, 0);
	}
	private void startGame()
	{
		Tracker.trackFirstTimeUX( GameAnalyticsSDK.GAProgressionStatus.Complete, "00006_serverUserRegister", string.Empty);

		Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00007_loadHouse", string.Empty);
		UISplashScreen.setPercent (0.3f);
		// Either condition loads the scene without a server round trip; otherwise a SyncPlayerData
		// request with the chest sync type is sent and the scene loads from its callback.
		if (ServerController._instance != null && isCloudsave) {
			loadHouseScene ();
		}
		else if(ServerController._instance != null && ServerController._instance.isSessionExpired())
		{
			loadHouseScene ();
		}
		else {
			ServerSyncPlayer obj = new ServerSyncPlayer (false);
			obj.acc = (int)ServerRequests.SyncPlayerData;
			obj.sync = syncplayer.chest;
			GameMode_Base.Get ().ActionManager.SendToServer (obj, processSyncPlayerResponse);
		}
		Tracker.trackSessionStart();
	}

	/// <summary>
	/// Loads the house scene whether or not the sync succeeded; the response is passed to the
	/// ActionManager only when the mode and its ActionManager exist.
	/// </summary>
	void processSyncPlayerResponse(string response, bool ok)
	{
		if(GameMode_Base.Get() != null && GameMode_Base.Get().ActionManager != null)
		{
			GameMode_Base.Get ().ActionManager.processSyncPlayerResponse (response, ok);
		}
		loadHouseScene();
	}
	void loadHouseScene()
	{
		UISplashScreen.setPercent (0.35f);
		SceneLoader.LoadScene (TSScenes.House1);
	}
	void processLogin(string response, bool ok)
	{
		UISplashScreen.setPercent (0.25f);
		Debug.Log ("login response " + ok);
		// A failed request or a null response falls to the connection-error branch at the end of
		// this method.
		if (ok && response != null) {
			LoginResponse newobject = ServerController.Decode<LoginResponse> (response);
			if (newobject.code == (int)ServerExitCode.Ok)
			{
				ServerController._instance.season = newobject.season;
				// The IP list is saved as one comma-joined string under IPLIST, and the first
				// entry becomes the active address; ips ["a","b"] is stored as "a,b" and "a" is
				// selected.
				if (newobject.ips != null && newobject.ips.Count > 0) {
					PlayerPrefs.SetString ("IPLIST", String.Join(",", newobject.ips.ToArray()));
					ServerController._instance.ips = newobject.ips;
					ServerController._instance.changeIP (newobject.ips[0]);
				}

				// No local account yet. A cloud save is applied first, isnew 1 asks for a
				// nickname, and a positive accountid creates the account, with isnew 2 also
				// marking the tutorial complete. Any other case asks for a nickname.
				if (DAO.accounts.fill ().Count == 0) {

					// A cloud save counts as present unless it is null, empty or the literal text
					// "null".
					if (!string.IsNullOrEmpty (newobject.jsonCloudSave) && newobject.jsonCloudSave != "null") {
						StartCoroutine (SetCloudSave (newobject));
						return;
					}
					if (newobject.isnew == 1) {
						//PIDE EL NICKNAME: INICIO USUARIO NUEVO
						AskUserName ();
						return;
					} else {
						// After createAccount, execution continues to the block below, which
						// proceeds only if fill() now returns a non-zero count.
						if (newobject.accountid > 0) {
							DAO.accounts.createAccount (newobject.accountid, newobject.nickname, newobject.init_soft, newobject.init_hard, newobject.userid);
							DAO.accounts.userAccount.isnew = newobject.isnew;
							if(newobject.isnew == 2)
							DAO.accounts.userAccount.tutorial_step = (int)TutorialSteps.Complete;

						} else {
                            //pide nick
                            AskUserName();
							return;

						}
					}
				} else {
					// A local account exists and the server sent a cloud save. The log text says
					// the server's copy wins, so the local game data is replaced by it.
					if (!string.IsNullOrEmpty (newobject.jsonCloudSave) && newobject.jsonCloudSave != "null") {
						Debug.Log ("HABIA UNA PARTIDA PERO NO COINCIDE CON LA QUE VIENE DEL SERVER. Esto es un conflicto resuelto a favor del servidor, destruimos la partida local.");
                        Debug.Log("GUARDANDO CLOUDSAVE");
                        StartCoroutine(SetCloudSave(newobject));
                        return;
					}
				}

				if (DAO.accounts.fill ().Count != 0) {
					if (!string.IsNullOrEmpty (newobject.jsonCloudSave) && newobject.jsonCloudSave != "null") {
						Debug.Log ("FORCE SYNC");
						StartCoroutine (SetCloudSave (newobject));
						return;
					}
					Debug.Log ("VAMOS ALLA");
					// Version checks and the start are triggered before the currency and season
					// values below are written. The currency update runs only when both initial
					// amounts are positive.
					CheckDataAndStart (newobject);
					if (newobject.init_soft > 0 && newobject.init_hard > 0) {
						DAO.accounts.updateCurrency (newobject.init_hard, newobject.init_soft, CurrencyItemType.syncAccount, "loginSync");
					}

					// These static flags are rewritten on every successful login, so an earlier
					// season reward is cleared when season_loot is not 1.
					if (newobject.season_loot == 1) {
						GameMode_Base.seasonLootReward = true;
						GameMode_Base.season_chesttype = newobject.season_chesttype;
						GameMode_Base.last_elo_season = newobject.last_elo_season;
					} else {
						GameMode_Base.seasonLootReward = false;
					}

				}

			}
			else
			{
				Debug.LogError("Error en el login code= "+newobject.code);
				// Banned accounts quit on OK, missing accounts wipe local data and log in again,
				// and merge conflicts open the account chooser. A wrong version or maintenance
				// mode shows an alert.
				if(newobject.code == (int)ServerExitCode.AccountBanned)
				{
					ShowBannedAccount();
				}
				else if(newobject.code == (int)ServerExitCode.AccountNoFound)
				{
					ClearLocalAccount();
				}
				else if(newobject.code == (int)ServerExitCode.AccountMerge)
				{
					ConflictingAccounts(response);
				}
				else if (newobject.code == (int)ServerExitCode.VersionIncorrect_)
				{
					UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
					UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_new_version_alert_title"), LocaleManager.getLiteral("_ui_new_version_alert_desc"), false, delegate (bool okalert) 
					{
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrotia.mytubi");
						});
				}
				else if(newobject.code == (int)ServerExitCode.KeyException) //maintenance mode
				{
					Debug.Log("Servidor en mantenimiento");
					string maintMessage = LocaleManager.getLiteral("_ui_alert_server_op_desc");
					// A non-empty maintenance message from the server replaces the localized
					// default text.
					if (!string.IsNullOrEmpty(newobject.maintenance_message))
					{
						maintMessage = newobject.maintenance_message;
					}
					UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
					UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), maintMessage, false, delegate(bool okalert)
					{
                        Debug.Log("Aceptando1!!!!");
						ServerController._instance.StartSession(processLogin, selectedNickname, DAO.accounts.fill().Count == 0, 0);
					});
				}
				else
				{
					// Any other error code shows the generic connection alert, and its OK button
					// retries the login with the saved nickname.
					Debug.Log("Mostrando error de conexion 1");
					UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
					UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), false, delegate(bool okalert)
					{
                        Debug.Log("Aceptando1!!!!");
						ServerController._instance.StartSession(processLogin, selectedNickname, DAO.accounts.fill().Count == 0, 0);
					});
				}
			}
		}
		else
		{
            
            // If showing the alert throws, the catch falls back to NoConnectionAlertOrStart, which
            // can start the game offline when a local account exists.
            try
            {
                Debug.Log("try!");
                Debug.Log("Mostrando error de conexion 2");
                UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
                UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc") + " (E000)", false, delegate (bool okalert)
                {
                    Debug.Log("Aceptando2!!!!");
                    ServerController._instance.StartSession(processLogin, selectedNickname, DAO.accounts.fill().Count == 0, 0);
                });
            }
            catch
            {
                Debug.Log("Catch!");
                NoConnectionAlertOrStart();
            }
		}
	}
    /// <summary>
    /// Writes the cloud save into the database and copies operation_num onto the first account. It
    /// then re-initialises accounts, applies any sync data and waits for DataManager.Init to
    /// finish. Only then does it set isCloudsave and log in again with the stored nickname, so the
    /// next processLogin pass works on the restored data.
    /// </summary>
    public IEnumerator SetCloudSave(LoginResponse newobject)
    {

        DAO.setCloudSave(newobject.jsonCloudSave, newobject.accountid);
        List<Caccounts> accounts = DAO.accounts.fill();
        if (accounts.Count > 0)
        {
            accounts[0].operation_num = newobject.operation_num;
        }

        DAO.accounts.Init();
        if (newobject.syncData != null)
        {
            ActionManager.processSyncPlayerResponse(newobject.syncData);
        }

        yield return null;




        yield return StartCoroutine(DataManager.Init());
        yield return null;
        Debug.Log("SetCloudSave");
        isCloudsave = true;

        ServerController._instance.StartSession(processLogin, DAO.accounts.userAccount != null ? DAO.accounts.userAccount.nickname : string.Empty,false, 0);

        yield return null;
    }
    /// <summary>
    /// Wipes the database, seeds progress defaults such as 3 inventory slots and a 180 reward
    /// timer, clears PlayerStatus when present, then logs in as a new account.
    /// </summary>
    void ClearLocalAccount()
	{
        Debug.Log("Borrando datos locales");
        DAO.clearDatabase ();
		DAO.account_progress.setDefaultValue ("ap_inventory_slots", 3);
		DAO.account_progress.setDefaultValue ("ap_duel_influence", 20);
		DAO.account_progress.setDefaultValue ("ap_duel_elixir", 10);
		DAO.account_progress.setDefaultValue ("ap_next_chest", 1);
		DAO.account_progress.setDefaultValue ("ap_tutorial", 1);
		DAO.account_progress.setDefaultValue ("ap_last_reward_time", 0);
		DAO.account_progress.setDefaultValue ("ap_current_reward", 0);
		DAO.account_progress.setDefaultValue ("ap_remain_reward_timer", 180);
		DAO.account_progress.setDefaultValue ("ap_remain_avaible_reward_timer", 0);
		DAO.account_progress.setDefaultValue ("ap_house_slot", 2);
		DAO.account_progress.setDefaultValue ("ap_block_needs", 0);
		if (PlayerStatus != null) {
			PlayerStatus.clearStatus ();
		}
		ServerController._instance.StartSession (processLogin, string.Empty, true, 0);
	}
	
	/// <summary>
	/// Offline fallback: with a local account the server data is reset to local time and the game
	/// starts without a session; without one, an alert retries the login.
	/// </summary>
	void NoConnectionAlertOrStart()
	{
		Debug.LogError ("No hay sesion, servidor no Disponible.");
		if (DAO.accounts.fill().Count > 0)
		{
            Debug.Log("Hay cuenta");
            ServerController._instance.setServerData(Time.realtimeSinceStartup, string.Empty, ServerController.getLocalTime(), false);
            startGame();
		}
		else
		{
            Debug.Log("No hay cuenta");
            UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
			UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), false, delegate(bool okalert)
			{
                Debug.Log("StartSession no hay cuenta");
                ServerController._instance.StartSession(processLogin, selectedNickname, DAO.accounts.fill().Count == 0, 0);
			});
		}



	}
	/// <summary>
	/// Accepting the banned-account alert quits the application.
	/// </summary>
	void ShowBannedAccount()
	{
		UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
		UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_server_account_banned"), false, delegate(bool okalert)
		{
			Application.Quit();
		});
	}
	/// <summary>
	/// Only an accepted input stores the nickname and starts registration; when ok2 is false the
	/// callback does nothing and no new session is started.
	/// </summary>
	void AskUserName()
	{
		Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00005_introduceNickname", string.Empty);
		UISplashScreen.m_instance.inputWindow.hasGUIManager = false;
        UISplashScreen.m_instance.inputWindow.ShowInput(LocaleManager.getLiteral("_ui_user_nickname_title"), LocaleManager.getLiteral("_ui_user_nickname_desc"), LocaleManager.getLiteral("_ui_accept"), string.Empty, string.Empty, LocaleManager.getLiteral("_ui_user_nickname_placeholder"), false, delegate (bool ok2, string inputtext)
		{
			if(ok2)
			{
				Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00005_introduceNickname", string.Empty);
				selectedNickname = inputtext;
				Debug.Log("ask user name result");
				Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00006_serverUserRegister", string.Empty);
				ServerController._instance.StartSession(processLogin, inputtext ,DAO.accounts.fill().Count == 0, 0);
			}

		});
	}
	/// <summary>
	/// Copies profile fields from the login reply, stores the session id and query start time, then
	/// checks versions in order. A newer app version shows an update alert, newer data or locales
	/// start a download, and only when none is newer does readyToStart run. For example, server
	/// dataVersion 5 against a stored 4 downloads datagz and does not start the game here.
	/// </summary>
	void CheckDataAndStart(LoginResponse newobject)
	{
		DAO.accounts.userAccount.elo = (int)newobject.elo;
		DAO.accounts.userAccount.max_elo = (int)newobject.max_elo;
		DAO.accounts.userAccount.nickname = newobject.nickname;
		DAO.accounts.userAccount.userid = newobject.userid;
		DAO.accounts.userAccount.keepaneye = newobject.keepaneye;

		DAO.accounts.userAccount.visible = newobject.visible;
		DAO.accounts.userAccount.allow_duels = newobject.allow_duels;

		ServerController._instance.setServerSession( newobject.sesid, true);
		ServerController._instance.startServerQueriesTime = ServerController._instance.GetTime();
		Debug.Log ("<color=orange>============>>>> new SESID</color>");
		Debug.Log ("<color=white>new messages=" + newobject.newMessages + "</color>");
		UIHome.numNewMessages = newobject.newMessages;
		
		if (newobject.appVersion > ServerController._instance.appVersion)
		{
			Debug.LogError("Version obsoleta del juego = " + ServerController._instance.appVersion + " / " + newobject.appVersion);
			UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
			UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_new_version_alert_title"), LocaleManager.getLiteral("_ui_new_version_alert_desc"), false, delegate (bool okalert) 
			{
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrotia.mytubi");
			});
		}
		else if (newobject.dataVersion > PlayerPrefs.GetInt("DataVersion", 0))
		{
			Debug.LogError("Datos obsoletos del juego = " + PlayerPrefs.GetInt("DataVersion", 0) + " / " + newobject.dataVersion );
            ServerController._instance.DownloadAsset ("datagz");
		}
        else if (newobject.localesVersion > PlayerPrefs.GetInt("LocalesVersion", 0))
        {
            Debug.LogError("Locales obsoletos del juego = " + PlayerPrefs.GetInt("LocalesVersion", 0) + " / " + newobject.localesVersion);
            ServerController._instance.DownloadAsset("locales");
        }
        else
		{
            readyToStart();
		}
	}
    /// <summary>
    /// Public entry to startGame, the same call CheckDataAndStart makes when nothing needs
    /// updating.
    /// </summary>
    public void readyToStart()
    {
        Debug.Log("startgame");
        startGame();
    }
    /// <summary>
    /// Shows an alert whose OK button retries the login with an empty nickname.
    /// </summary>
    public void errorUpdatingData()
	{
		Debug.Log ("errorUpdatingData");
		UISplashScreen.m_instance.alertWindow.hasGUIManager = false;
		UISplashScreen.m_instance.alertWindow.Show(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_error_updating_game_data"), false, delegate (bool ok) {
			Debug.Log ("error updating");
			ServerController._instance.StartSession (processLogin, string.Empty ,DAO.accounts.fill ().Count == 0, 0);
		});
	}

	/// <summary>
	/// The account picked in the conflict window is passed as StartSession's fourth argument, where
	/// every other call in this class passes 0.
	/// </summary>
	public void ConflictingAccounts(string response)
	{
		ConflictingAccountsResponse cResponse = ServerController.Decode<ConflictingAccountsResponse> (response);

		UISplashScreen.m_instance.conflictWindow.SetData (cResponse,
			delegate(int id_selected) {
				Debug.Log("clonflicting accounts");
				ServerController._instance.StartSession(processLogin, String.Empty, DAO.accounts.fill().Count == 0, id_selected);
			});
	}

	public void FacebookLoginCallback()
	{

		// Only a logged-in result hides the nickname and already-registered windows and starts a
		// session; otherwise nothing happens.
		if (FB.IsLoggedIn) 
		{
			UISplashScreen.m_instance.inputWindow.gameObject.SetActive(false);
			UISplashScreen.m_instance.alreadyWindow.gameObject.SetActive(false);
			
			Debug.Log("<color=red>Facebook StartSession</color>");

			ServerController._instance.StartSession( processLogin, string.Empty,DAO.accounts.fill().Count == 0, 0);
		}
	}
    public void GoogleLoginCallback(bool success)
    {
        // Same as the Facebook callback: only success hides the two windows and starts a session.
        if (success)
        {
            UISplashScreen.m_instance.inputWindow.gameObject.SetActive(false);
            UISplashScreen.m_instance.alreadyWindow.gameObject.SetActive(false);

            Debug.Log("<color=red>Google StartSession</color>");

            ServerController._instance.StartSession(processLogin, string.Empty, DAO.accounts.fill().Count == 0, 0);
        }
    }
}
