/*
 * Central client for the game server. It builds signed JSON requests, posts them with BestHTTP,
 * and turns the server's response codes into follow-up actions such as resyncing player data,
 * switching server IP or logging in again. Awake keeps a single persistent instance, picks the
 * base URL from the environment or a saved IP list, and restores the call counter. Server time is
 * kept as a server timestamp plus the local seconds elapsed since it arrived, and it is refreshed
 * from the Date header of pings and of every good response. SendMessage is the shared path: it
 * throttles, fills session, version, character and account fields, signs them with genCRC, retries
 * transport failures with growing delays, rotates IPs on bad responses, and finally calls the
 * caller's callback and stores local data.
 */
using UnityEngine;
using System.Collections;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using DB;
using TubiEnums;
using Facebook.Unity;
using BestHTTP;

public class ServerController : MonoBehaviour {
	public enum ServerEnvironment { Development, Preproduction, Production };
	/// <summary>
	/// Read only in Awake, to choose the base URL.
	/// </summary>
	public ServerEnvironment serverEnvironment;
	public SeasonData season;
	public List<string> ips;
	/// <summary>
	/// Index into ips of the server IP in use; SendMessage advances it when a response fails, and
	/// it goes back to 0 whenever a list is loaded or replaced.
	/// </summary>
	int currentip;
	public static ServerController _instance;
	/// <summary>
	/// Local epoch seconds recorded when serverTime was last set; GetTime adds the local seconds
	/// elapsed since then to serverTime.
	/// </summary>
	long offsetStartTime;
	long serverTime;
	public bool serverAvaible;
	public HTTPRequest ws;
	/// <summary>
	/// Set true when SendMessage starts and false just before its callback runs.
	/// </summary>
	public bool waitingResponse = false;
	public GameObject loadingScreen;
	public bool imatester =false;
	/// <summary>
	/// Compared against sessionExpireTime, in seconds, by isSessionExpired; this class only resets
	/// it to zero in Awake.
	/// </summary>
	[HideInInspector]
	public float currentSessionExpireTime = 0.0f;
	[HideInInspector]
	public bool sessionExpired= false;
	/// <summary>
	/// Start of the current 60-second flood-control window, in server-adjusted seconds; it works
	/// with numServerQueries in preventServerFlood.
	/// </summary>
	public long startServerQueriesTime=0;
	int numServerQueries;
	/// <summary>
	/// Seed for genCRC's hash chain whenever sesid is empty, as during login.
	/// </summary>
	string publickey = "PUBLIC_KEY_PLACEHOLDER";
	/// <summary>
	/// Session id from the server; it is copied into every outgoing request and becomes the genCRC
	/// seed once it is non-empty.
	/// </summary>
	public string sesid = string.Empty;
	public int appVersion = 16;
	public static string URL = "https://game-server.example/";
	/// <summary>
	/// Actions enqueued here run on Unity's main thread, in enqueue order, the next time Update
	/// drains the queue.
	/// </summary>
	public static readonly Queue<Action> ExecuteOnMainThread = new Queue<Action>();
	public string forceUserID = string.Empty;
	public string forceGoogleID = string.Empty;
	public string forceFacebookID = string.Empty;
	public string forceDeviceID = string.Empty;
	public int sessionExpireTime = 600;//seconds
	public delegate void ServerTimeSyncCallback();

	void Update()
	{
		// The loop drains the queue fully, so an action enqueued by another action during this
		// loop also runs in the same frame.
		while (ExecuteOnMainThread.Count > 0)
		{
			ExecuteOnMainThread.Dequeue().Invoke();
		}
	}
	

	void Awake(){
		// Singleton: the first instance keeps itself and its loading screen across scene loads,
		// and any later copy destroys its own GameObject, leaving _instance unchanged.
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad (this.gameObject);
			DontDestroyOnLoad (loadingScreen);
			// Restores the request counter so call identifiers keep increasing across app
			// restarts.
			uniqueCallNumber = PlayerPrefsEncrypted.GetInt("connection-uniqueCallNumber", 0);
			// Any environment other than Preproduction, Development included, gets the production
			// URL.
			if (serverEnvironment == ServerEnvironment.Preproduction) {
				URL = "https://pre.game-server.example/";
			} else {
				URL = "https://game-server.example/";
			}

			offsetStartTime = 0;
			waitingResponse = false;

			// These HTTPManager settings are process-wide, so they affect every BestHTTP request
			// in the app and not only this class's.
			HTTPManager.MaxConnectionPerServer = 3;
			HTTPManager.KeepAliveDefaultValue = true;
			HTTPManager.RequestTimeout = TimeSpan.FromSeconds(30);
			HTTPManager.IsCachingDisabled = true;
			HTTPManager.EnablePrivateBrowsing = true;
			HTTPManager.IsCookiesEnabled =false;

			loadingScreen.SetActive(false);

			ips = new List<string>();
			string iplist = PlayerPrefs.GetString("IPLIST", string.Empty);
			if( iplist != string.Empty )
			{
				Debug.Log("<color=blue>====>>>> hay lista de ips = "+iplist+"</color>");
				string[] ipsSaved = iplist.Split("," .ToCharArray());
				ips.AddRange(ipsSaved);
				currentip = 0;
				changeIP(ips[currentip]);
			}

			// A zero start makes the first preventServerFlood call open a fresh window, because
			// GetTime is then far more than 60 seconds later.
			startServerQueriesTime = 0;
			numServerQueries = 0;
			currentSessionExpireTime = 0.0f;
			sessionExpired = false;

		} else {
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// True once the counter reaches sessionExpireTime (600 seconds by default), or when
	/// sessionExpired has been set directly.
	/// </summary>
	public bool isSessionExpired()
	{
		return currentSessionExpireTime >= sessionExpireTime || sessionExpired;
	}

	public void changeIP( string ip )
	{
		URL = "https://"+ip+"/";
		Debug.Log("<color=blue>Cambiando de ip:"+URL+"</color>");
	}

	/// <summary>
	/// Updates only the session and availability; unlike setServerData, it leaves the time base
	/// untouched.
	/// </summary>
	public void setServerSession( string _sesid, bool _available){

		sesid = _sesid;
		serverAvaible = _available;
	}

	/// <summary>
	/// Pins the server clock by storing the server's epoch seconds together with the local epoch
	/// seconds at this moment, so GetTime can extrapolate from them.
	/// </summary>
	public void setServerData( float _offsetTime, string _sesid, long _serverTime, bool _available ){
		
		TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		long secondsSinceEpoch = (long)t.TotalSeconds;
		offsetStartTime = secondsSinceEpoch;
		sesid = _sesid;
		serverTime = _serverTime;
		serverAvaible = _available;
	}
	


	/// <summary>
	/// Posts to ping.html only to read the HTTP Date header. The header syncs the clock and
	/// restarts the flood-control window with a count of zero. The callback runs whether or not a
	/// response arrived.
	/// </summary>
	public void sendPing(ServerTimeSyncCallback _callback)
	{
		HTTPRequest request = new HTTPRequest(new Uri(URL+"ping.html"), HTTPMethods.Post, (req, resp) =>
			{
				if (resp != null)
				{
					foreach (var item in resp.Headers["date"])
					{
						// The Date header is parsed and converted to UTC, which gives the server
						// clock in epoch seconds.
						DateTime date = DateTime.Parse(item);
						
						TimeSpan t = date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
						long secondsSinceEpoch = (long)t.TotalSeconds;
						setServerData( 0.0f, sesid, secondsSinceEpoch, true );
						startServerQueriesTime = GetTime();
						numServerQueries = 0;
					}
					
					
				}
				
				if (_callback != null)_callback();
			} );
		request.Send();
	}

	/// <summary>
	/// Example: serverTime 1000 recorded at local second 5000 gives 1030 at local second 5030.
	/// Before any sync both fields are 0, so the result is plain local epoch seconds.
	/// </summary>
	public  long GetTime(){
		TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		long secondsSinceEpoch = (long)t.TotalSeconds;
		return serverTime+ secondsSinceEpoch - offsetStartTime;
	}

	/// <summary>
	/// Reads the device clock only, unlike GetTime; the response cache uses it for its expiry
	/// dates.
	/// </summary>
	public static long getLocalTime(){
		DateTime t = DateTime.UtcNow;
		DateTime c = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		return (long)(t - c).TotalSeconds;
	}

	/// <summary>
	/// Builds the login request from the stored account, platform logins and device info, then
	/// passes it to the action manager with the caller's callback. Clearing sesid first means that,
	/// while it stays empty, SendMessage sends no session and genCRC seeds from publickey.
	/// </summary>
	public void StartSession(Action<string, bool> _callback, string nickname ,bool is_new, int resolve_conflict_id =0)
	{

		Debug.Log("startsession "+getUniqueID());
		sesid = string.Empty;
		ServerLoginData loginData = new ServerLoginData ();
		loginData.nickname = nickname;
		loginData.accountid = 0;
		// Only the first stored account is used; with none, accountid stays 0 and userid keeps its
		// default.
		if (DAO.accounts != null) {
			List<Caccounts> list = DAO.accounts.fill ();
			if (list.Count > 0) {
				loginData.accountid = list[0].id;
				loginData.userid = list[0].userid;
			}
		}
		loginData.acc = (int)ServerRequests.Login;

		loginData.deviceid = getUniqueID ();

		// An empty string, not null, marks a missing Google or Facebook login.
		if (UnityEngine.Social.localUser.authenticated)
			loginData.googleid = Social.localUser.id;
		else
			loginData.googleid = string.Empty;

		if (Facebook.Unity.FB.IsLoggedIn && AccessToken.CurrentAccessToken!=null)
			loginData.facebookid = AccessToken.CurrentAccessToken.UserId;
		else
			loginData.facebookid = string.Empty;

		loginData.appVersion = appVersion;
		loginData.dataVersion = PlayerPrefs.GetInt("DataVersion", 0);
		// getLastTime falls back to the current server time when no last time is stored.
		loginData.lastlogin = getLastTime();
		loginData.isNew = is_new?1:0;
		loginData.resolveconflictid = resolve_conflict_id;
		loginData.language = LocaleManager.currentLanguage;
		loginData.device = SystemInfo.deviceType+" "+SystemInfo.deviceModel+" "+SystemInfo.deviceName;
		loginData.os = SystemInfo.operatingSystem;
		// Push ids are sent only when the push controller exists; otherwise those fields keep
		// their defaults.
		if (OneSignalController.Instance != null)
		{
			loginData.pushid = OneSignalController.Instance.GetUserID();
			loginData.pushtoken = OneSignalController.Instance.GetPushToken();
		}
		loginData.tester = imatester?1:0;
		GameMode_ActionManager._instance.SendToServer (loginData, _callback);
	}

	/// <summary>
	/// The first id read from SystemInfo is stored in PlayerPrefs and returned on every later call,
	/// so the value stays fixed for this install even if the system value changes.
	/// </summary>
	public static string getUniqueID(){
		if (PlayerPrefs.HasKey("deviceUniqueIdentifier"))
		{
			return PlayerPrefs.GetString("deviceUniqueIdentifier");
		}
		string deviceIdentifier = SystemInfo.deviceUniqueIdentifier;
		PlayerPrefs.SetString("deviceUniqueIdentifier", deviceIdentifier);
		return deviceIdentifier;
	}

	/// <summary>
	/// Chained SHA-1 signature: starting from sesid, or from publickey when there is no session,
	/// each public field except key is appended to the running hash and the result is hashed again.
	/// Example with fields acc=3 then asset="x": h1 = Sha1Sum(seed+"3"), and the result is
	/// Sha1Sum(h1+"x"). The result depends on the order GetFields returns and on how each value
	/// converts to text.
	/// </summary>
	public string genCRC (object o){
		string cad;
		if (sesid == string.Empty) 
			cad = publickey;
		else
			cad = sesid;
		FieldInfo[] fieldInfoArray = o.GetType().GetFields()	;
		foreach (FieldInfo field in fieldInfoArray){
			if (field.Name == "key")continue;
			// Primitives and strings are appended in their string form; every other field, lists
			// and nested objects included, is hashed as its JSON serialization.
			if (field.FieldType.IsPrimitive || field.FieldType == typeof(string)){
				cad = Sha1Sum(cad+field.GetValue(o));


			}else{
				string s = JsonConvert.SerializeObject(field.GetValue(o));
				cad = Sha1Sum (cad+s);
			}
		}
		
		return (cad);
	}

	/// <summary>
	/// Asks the server for a named asset; processDownloadAsset handles the reply.
	/// </summary>
	public void DownloadAsset(string asset) {

		ServerDownloadAsset p = new ServerDownloadAsset();
		p.acc = (int)TubiEnums.ServerRequests.DownloadAsset;
		p.asset = asset;
		GameMode_ActionManager._instance.SendToServer (p, processDownloadAsset);
	}
	
	/// <summary>
	/// Each asset kind is handled differently. "data" arrives as plain text and is encrypted before
	/// writing. "datagz" is decompressed first and then encrypted. "locales" is written as
	/// received. Each kind stores its version in PlayerPrefs and reloads. Any non-empty data, even
	/// for an unknown asset name, tells a splash screen it can start; a failed call or empty data
	/// reports an error to it instead.
	/// </summary>
	void processDownloadAsset(string response, bool ok){
		
		if (ok && !string.IsNullOrEmpty(response))
		{
			DownloadAssetResponse p = Decode<DownloadAssetResponse>(response);
			
			if (!string.IsNullOrEmpty(p.data))
			{

				if (p.asset == "data") {
					string encryptedContent = p.data;
					// The static data file is written encrypted with DataPassCrypt; the plain text
					// from the server does not reach the disk here.
					encryptedContent = EncDec.Encrypt(encryptedContent, DAO.DataPassCrypt);
					Debug.Log("version ="+p.version);
					File.WriteAllText (DAO.path_est, encryptedContent);
					// StartSession sends this stored DataVersion back as dataVersion.
					PlayerPrefs.SetInt ("DataVersion", p.version);
					DAO.realoadStaticData ();
				} else if (p.asset == "datagz") {
					string aux = DAO.UnCompressSaveGame (p.data);
					aux = EncDec.Encrypt(aux, DAO.DataPassCrypt);
					Debug.Log ("version =" + p.version);
					File.WriteAllText (DAO.path_est, aux);
					PlayerPrefs.SetInt ("DataVersion", p.version);
					DAO.realoadStaticData ();
				} else if (p.asset == "locales") {
					File.WriteAllText(LocaleManager.defaultLocalesPath, p.data);
					Debug.Log("Locales version = "+p.version);
					PlayerPrefs.SetInt ("LocalesVersion", p.version);
					LocaleManager.localLanguageLoaded  =false;
					LocaleManager.loadCurrentLocale ();
				}
				GameMode_Base gb = GameMode_Base.Get ();
				if (gb != null && gb is GameMode_SplashScreen)
				{
					((GameMode_SplashScreen)gb).readyToStart();
				}
				return;
			}

		}
		GameMode_Base gb2 = GameMode_Base.Get ();
		if (gb2 != null && gb2 is GameMode_SplashScreen)
		{
			((GameMode_SplashScreen)gb2).errorUpdatingData();
		}
	}




	/// <summary>
	/// Shows the scene loading screen and sends a character registration, with cheatmode encoded as
	/// 1 or 0.
	/// </summary>
	public  void RegisterPlayer( int id_youtuber, int num_house , bool cheatmode ){
		GameMode_Base.Get ().ShowSceneLoading ();
		ServerRegisterPlayer p = new ServerRegisterPlayer ();
		p.acc = (int)TubiEnums.ServerRequests.RegisterCharacter;
		p.id_youtuber = id_youtuber;
		p.house = num_house;
		p.cheatmode = cheatmode?1:0;
		GameMode_Base.Get ().ActionManager.SendToServer (p, processRegisterPlayer);
	}
	
	/// <summary>
	/// On Ok, it takes the server time from the response, creates and selects the local character
	/// with the server's ids, forces a cloud save, then loads the house scene. A non-Ok code is
	/// only logged. A failed call marks the server unavailable and shows a connection alert.
	/// </summary>
	void processRegisterPlayer(string response, bool ok){
		if (ok && response != null)
		{
			RegisterPlayerResponse p = Decode<RegisterPlayerResponse>(response);
			if (p.code == (int)TubiEnums.ServerExitCode.Ok) {
				setServerData(0, sesid, p.serverTime, true);
				serverAvaible = true;
				
				int idc = DAO.characters.createNewCharacter (p.youtuber_id, p.house, p.char_id);
				
				DAO.characters.setCurrentChar (idc);
				GameMode_DataManager.forceCloudSave ();

				SceneLoader.LoadScene (TSScenes.House1);
			}else{
				Debug.LogError("Error en el registro"+response);
			}
			
		}else{
			serverAvaible = false;
			GM.Get ().ShowAlert (LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral ("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral ("_ui_accept"), false, null);
			Debug.Log ("No hay sesion, servidor no Disponible.");
		}
	}


	/// <summary>
	/// SendMessage shows this screen before sending and hides it first thing in the response
	/// handler.
	/// </summary>
	void ShowLoading(){
		loadingScreen.SetActive (true);
	}
	void HideLoading(){
		loadingScreen.SetActive (false);
	}

	/// <summary>
	/// Resends the same request object after the delay; retries and redirects use it, with req.Tag
	/// carrying the retry count.
	/// </summary>
	IEnumerator ExecuteAfterTime(HTTPRequest req, float time){
		yield return new WaitForSeconds(time);
		Debug.Log ("<color=orange>====>>>> SEND URL = " + req.Tag+": "+req.Uri.ToString () + "</color>");
		req.Send ();
	}

	/// <summary>
	/// Allows at most 30 calls per 60-second window measured with GetTime. Example: once a call
	/// opens a window with count 1, calls 2 to 30 pass and the 31st inside the same 60 seconds is
	/// blocked. The first call after 60 seconds opens a new window.
	/// </summary>
	private bool preventServerFlood(){
		long limitTime = 60;	// 60 segundos
		int numBets = 30;
		long actualTime = GetTime ();
		if (actualTime - startServerQueriesTime > limitTime) {
			startServerQueriesTime = actualTime;
			numServerQueries = 1;
			return false;
		} else {
			numServerQueries ++;
			if (numServerQueries > numBets) {
				return true;// Bloquear
			}
			else {
				return false;
			}
		}
	}

	/// <summary>
	/// Saved in encrypted prefs on each increment and restored in Awake.
	/// </summary>
	int uniqueCallNumber = 0;
	/// <summary>
	/// Builds a per-request id from the raw system device id (not the stored one from getUniqueID),
	/// the counter, the current local ticks and a random five-digit number; SendMessage sends it as
	/// the payload.
	/// </summary>
	public string getUniqueCallIdentifier()
	{
		uniqueCallNumber++;
		PlayerPrefsEncrypted.SetInt("connection-uniqueCallNumber", uniqueCallNumber);
		return UnityEngine.SystemInfo.deviceUniqueIdentifier + "-" + uniqueCallNumber + "-" + System.DateTime.Now.Ticks + "-" + UnityEngine.Random.Range(10000, 99999);
	}
	/// <summary>
	/// data must be a ServerRequest subtype; the casts below use as, so any other type ends in a
	/// null reference.
	/// </summary>
	public  void SendMessage (object data, Action<string, bool> _callback) {
		waitingResponse = true;
		// A blocked call sends nothing and shows an alert whose button reports failure, with an
		// empty response, to the callback.
		if (preventServerFlood ()) {
			if (GM.Get () != null) {
				GM.Get ().ShowAlert (LocaleManager.getLiteral ("_ui_server_flood_error_alert_title"), LocaleManager.getLiteral ("_ui_server_flood_error_alert_desc"), LocaleManager.getLiteral ("_ui_accept"), false, (_ok)=>{if (_callback != null) _callback (string.Empty, false);});
			}
			return;
		}
		ShowLoading ();
		(data as ServerRequest).sesid = sesid;
		(data as ServerRequest).operation_num = 0;
		(data as ServerRequest).appVersion = appVersion;
		(data as ServerRequest).timeServer = GetTime ();
		(data as ServerRequest).payload = getUniqueCallIdentifier ();
		// Every request carries a snapshot of all local characters' needs and xp, each truncated
		// to int; null rows are skipped.
		List<Ccharacters> chars = DAO.characters.fill ();

		List<ServerRequest.characterData> chardatas = new List<ServerRequest.characterData> ();
		for (int i = 0; i < chars.Count; i++) {
			Ccharacters dbchar = chars [i];
			ServerRequest.characterData servdata = default;
			if (dbchar != null) {
				servdata =  new ServerRequest.characterData();
				servdata.cid = chars [i].id;	//cid
				servdata.h = (int)chars [i].happiness;	//happiness
				servdata.u = (int)chars [i].hunger;	//hunger
				servdata.y = (int)chars [i].hygiene;	//hygiene
				servdata.b = (int)chars [i].bladder;	//bladder
				servdata.f = (int)chars [i].fatigue;	//fatigue
				servdata.s = chars[i].sleeping;//Asleep
				servdata.xp = (int)chars [i].xp;	//xp
				servdata.w = (int)chars [i].wellness;	//wellness
				chardatas.Add (servdata);
			}
		}
		(data as ServerRequest).chardata = chardatas;

		// operation_num starts at 0 and is replaced by the first account's counter; the Ok handler
		// writes the server's value back into userAccount.
		if (DAO.accounts != null) {
			List<Caccounts> list = DAO.accounts.fill ();
			if (list.Count > 0) {
				(data as ServerRequest).operation_num = list [0].operation_num;
				Debug.Log ("<color=green>la operacion es:"+list [0].operation_num+"</color>");
			}
		}
		(data as ServerRequest).key = genCRC (data);
		ServerRequests requestType = (ServerRequests)(data as ServerRequest).acc;
		Debug.Log ("<color=orange>====>>>> SEND URL = " + URL +requestType.ToString ()+".php"+ "</color>");



		Debug.Log ("<color=orange>====>>>> SEND DATA = " + JsonConvert.SerializeObject (data) + "</color>");
		// The endpoint is the request type's enum name plus .php on the current base URL, and the
		// body is the JSON of data in UTF-8.
		HTTPRequest request = new HTTPRequest(new Uri(URL+requestType.ToString ()+".php"), HTTPMethods.Post, (req, resp) =>{
		// Hidden first so that every exit, retries included, leaves the loading screen off.
		HideLoading ();
			bool result = false;
			Debug.Log ("req.State: "+req.State);
			if (req.State != HTTPRequestStates.Finished) {
				Debug.Log ("Request Finished with Error! " +
					(req.Exception != null ? (req.Exception.Message + "\n" + req.Exception.StackTrace) : "No Exception"));
				
				// req.Tag counts retries. Trace: on the first failure Tag is null, so count is 0;
				// it passes the test, becomes 1 and resends after 0.8 s. The next failures resend
				// after 3.2 s and 7.2 s. The fourth failure fails the test and falls through to
				// the response checks below.
				int count = (req.Tag == null) ? 0 : (int)req.Tag;
				if (count++ <= 2){
					Debug.Log ("REINTENTO ..."+count);
					req.Tag = count;
					IEnumerator aux2 = ExecuteAfterTime(req, count * count * 0.8f);
					GameMode_Base.Get().StartCoroutine(aux2);
					return;
				}else{
					Debug.Log ("<color=red>====>>>> fin de reintentos fallo ==</color>");
				}
			}
			// Only HTTP 200 with a non-empty body counts as a server answer; anything else goes to
			// the IP fallback branch.
			if (resp != null && resp.StatusCode == 200 && !string.IsNullOrEmpty(resp.DataAsText))
			{
			
				Debug.Log("<color=orange>====>>>> RESPONSE ("+req.Uri+") =="+resp.DataAsText+"==</color>");
				try{
					// Every good response re-syncs the clock from its Date header.
					foreach (var item in resp.Headers["date"])
					{
						DateTime date = DateTime.Parse(item);
						
						TimeSpan t = date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
						long secondsSinceEpoch = (long)t.TotalSeconds;
						setServerData( 0.0f, sesid, secondsSinceEpoch, true);
					}
					ServerReceiveDataBase p = Decode<ServerReceiveDataBase>(resp.DataAsText);
				ServerSyncPlayer syncData = null ;
					// result stays false unless a case sets it. It tells whether the server
					// answered with a handled code, not whether the action succeeded; callbacks
					// get the body to read the code themselves.
					switch (p.code) {
					case (int)ServerExitCode.Ok:
						result = true;
				// Responses are cached per call key. Example: expires 300 at local time 5000 gives
				// expiredate 5300.
				Cservercache scache = DAO.servercache.getBycall(p.call);
				if (scache != null){
					// An existing entry is updated with the same absolute expiry as new entries.
					scache.expiredate = p.expires + (int)getLocalTime();
					scache.cache = resp.DataAsText;
				}else{
					// A new entry is saved only when expires is above 0.
					if (p.expires > 0){
						Cservercache aux = new Cservercache();
						aux.cache = resp.DataAsText;
						aux.call = p.call;
						aux.expiredate =p.expires + (int)getLocalTime() ;
						DAO.servercache.save(aux);
					}
				}
				if (DAO.accounts != null && DAO.accounts.userAccount != null && p.operation_num > 0) {
					DAO.accounts.userAccount.operation_num = p.operation_num;
				}
					break;

						// This case and similar ones below ask the server for a fresh copy of
						// player data; the sync scope depends on the error: all, inventory,
						// character, cards, chest or account.
						case (int)ServerExitCode.AccountNoSynchronized:
							result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.all;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

					// This case leaves result false and offers to open the store page.
					case (int)ServerExitCode.VersionIncorrect:

						Debug.LogError("Version obsoleta del juego");
						GM.Get ().ShowAlert (LocaleManager.getLiteral ("_ui_new_version_alert_title"), LocaleManager.getLiteral ("_ui_new_version_alert_desc"), LocaleManager.getLiteral ("_ui_accept"), false, (_ok)=>{Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrotia.mytubi");});
						break;

					case (int)ServerExitCode.InMaintenance:
							result = true;
						Debug.Log("Server en mantenimiento");
						break;

					case (int)ServerExitCode.DataFormatError:
							result = true;
						Debug.Log("Error en el formateo de datos enviado");
						break;

					// A Redirect with a new IP list saves it, switches to its first IP, rebuilds
					// the URI from the old path and resends after 0.1 s, without calling the
					// callback yet. The same list again gives false; a Redirect with no list keeps
					// result true.
					case (int)ServerExitCode.Redirect:
							result = true;
						Debug.Log("Redirect");
							if (p.ips != null && p.ips.Count > 0){
								Debug.Log("nos llega la lista de ips");
								Debug.Log(JsonConvert.SerializeObject(ips)+"="+JsonConvert.SerializeObject(p.ips));
								// The lists are compared by their JSON text, so the same IPs in a
								// different order count as a change.
								if (JsonConvert.SerializeObject(ips) != JsonConvert.SerializeObject(p.ips))
								{
									PlayerPrefs.SetString("IPLIST", string.Join(",", p.ips.ToArray()) );
									ips = p.ips;
									currentip = 0;
									changeIP(p.ips[currentip]);
									string path = req.Uri.PathAndQuery;
									req.Uri = new System.Uri(URL+path);
									// With Tag 1, a later transport failure of the redirected
									// request gets two more retries, at 3.2 s and 7.2 s.
									req.Tag =1;
									IEnumerator aux = ExecuteAfterTime(req, 0.1f);
									GameMode_Base.Get().StartCoroutine(aux);
									return;
								}
								result = false;
							}else Debug.LogError("Error ciclico de redirecciones.... MARCOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO!");
						break;

					case (int)ServerExitCode.SessionExpired:
							result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.all;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);
						break;

					case (int)ServerExitCode.AccountNoFound:
							result = true;
						Debug.Log("No hay cuenta, hay que registrar al usuario");
						break;


					case (int)ServerExitCode.AccountAlreadyExists:
							result = true;
						Debug.Log("Intentas registrar un player que ya existe");
						break;

					case (int)ServerExitCode.AccountKeyNoMatch:
						Debug.Log("Key incorrecta");
						result = true;
						break;

					case (int)ServerExitCode.DeviceIDNoMatch:
						Debug.Log("Key incorrecta");
						result = true;
						break;

						case (int)ServerExitCode.CharacterNotPossessed:
						Debug.Log("el character no te pertenece");
						result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.all;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

					case (int)ServerExitCode.ItemNoDecreased:
						Debug.Log("insufifientes items para consumir");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.inventory;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;

					// After the alert, a new session starts; isNew is true only when no account
					// row is stored.
					case (int)ServerExitCode.SessionInexistent:
						Debug.Log("sesion inexistente");
						GM.Get ().ShowAlert (LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral ("_ui_server_session_error_alert_desc"), LocaleManager.getLiteral ("_ui_accept"), false, ( bool ok ) => {
							Debug.Log("Error 506");
							StartSession (processLoginOnTheFly, DAO.accounts.userAccount.nickname,(DAO.accounts.fill().Count==0), 0);
						});
						result = true;
						break;

					case (int)ServerExitCode.LikeAlreadyExist:
						Debug.Log("El Like Ya existe");
						result = true;
						break;

					case (int)ServerExitCode.CharacterNotExists:
						Debug.Log("el character no existe");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.character;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;

					case (int)ServerExitCode.CharacterPossessed:
						Debug.Log("el character te pertenece");
						result = true;
						break;

						case (int)ServerExitCode.DecksNotMatch:
						Debug.Log("Decks no coinciden");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.cards;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;

						case (int)ServerExitCode.ChestAlreadyOpened:
						result = true;
						Debug.Log("chest ya abierto");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.chest;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

						case (int)ServerExitCode.ChestOpeningTooSoon:
						Debug.Log("chest abierto atnes de tiempo");
						result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.chest;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

						case (int)ServerExitCode.DoesNotExistDeck:
						Debug.Log("Deck no existe");
						result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.cards;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

						case (int)ServerExitCode.UpgradeCardNotPossessed:
						Debug.Log("upgrade carta no tienes");
						result = true;
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.cards;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						break;

						case (int)ServerExitCode.ClothingNotPossessed:
						Debug.Log("no tienes la prenda");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.character;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;

						case (int)ServerExitCode.AccountDoesnHaveSoftenough:
						Debug.Log("no tienes softmoney suficiente");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.account;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;

						case (int)ServerExitCode.AccountDoesnHaveHardenough:
						Debug.Log("no tienes hardmoney suficiente");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.account;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
						case (int)ServerExitCode.AccountDoesnHaveCardssenough:
						Debug.Log("no tienes cartas suficientes");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.cards;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
						
						case (int)ServerExitCode.ItemDoesNotExists:
						Debug.Log("item no existe");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.inventory;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
						
						case (int)ServerExitCode.NoMaterialsEnough:
						Debug.Log("guind material");
						result = true;
						break;
						
						case (int)ServerExitCode.NoMoneyEnoughItem:
						Debug.Log("el dinero para el item no es suficiente");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.account;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
						
						case (int)ServerExitCode.NoMoneyEnoughGroup:
						Debug.Log("el dinero para el item no es suficiente");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.account;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
						
						case (int)ServerExitCode.AccountMerge:
						Debug.Log("conflicto de cuentas");
						result = true;
						break;

						case (int)ServerExitCode.AccountNotCreated:
						Debug.Log("No se ha podido crear bien la cuenta");
						result = true;
						break;
						
						case (int)ServerExitCode.AccountBlocked:
						Debug.Log("el dinero para el item no es suficiente");
						syncData = new ServerSyncPlayer (true);
							syncData.acc = (int)ServerRequests.SyncPlayerData;
							syncData.sync = TubiEnums.syncplayer.all;
							if (GameMode_Base.Get () != null && GameMode_Base.Get ().ActionManager != null)
								GameMode_Base.Get ().ActionManager.SendToServer (syncData, GameMode_Base.Get ().ActionManager.processSyncPlayerResponse);

						result = true;
						break;
					case (int)ServerExitCode.AccountBanned:
						Debug.Log("cuenta banneada");
						result = true;
						break;

					case (int)ServerExitCode.VersionIncorrect_:
						Debug.Log("version incorrecta!!!!!!! hay que bajarse el nuevo juego.");
						Debug.LogError("Version obsoleta del juego = "+_instance.appVersion);
						result = true;
						break;



					// Shows an alert whose button quits the app; with no GM, only the log line
					// runs.
					case (int)ServerExitCode.KeyException:
							result = true;
						Debug.Log("Servidor en mantenimiento");
						if (GM.Get () != null) {
							GM.Get().ShowAlert (LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral ("_ui_alert_server_op_desc" ), LocaleManager.getLiteral ("_ui_accept"), false, ( bool ok ) => {
								Debug.Log("Error 506");
								Application.Quit();
							});
						}

						break;
					
					// Unknown codes leave result false.
					default:
							
							break;
					}

			}catch ( Exception e){
				Debug.Log(e.StackTrace);
				Debug.LogException(new Exception("Server Response exception "+e.Message));
				result = false;
			}
			} else {
				Debug.LogError("Request Finished with Error! " +
					(req.Exception != null ? (req.Exception.Message + "\n" + req.Exception.StackTrace) : "No Exception"));
				if (resp == null){
					Debug.LogError("Resp is null");
				}else{
					Debug.LogError("Resp="+resp.DataAsText+" code="+resp.StatusCode);
				}
				Debug.Log("ips.Count="+ips.Count);
				// Moves to the next saved IP and resends after 0.8 s with Tag 2, so one transport
				// retry remains, at 7.2 s. currentip is not reset here, so once the last IP is
				// reached, further failures go straight to the callback.
				if (ips.Count >1 && currentip < ips.Count -1){
					//intenta llamar a la siguiente ip en la lista
					currentip++;
					changeIP(ips[currentip]);
					req.Tag =2;
					string path = req.Uri.PathAndQuery;
					req.Uri = new System.Uri(URL+path);
					IEnumerator aux = ExecuteAfterTime(req, 0.8f);
					GameMode_Base.Get().StartCoroutine(aux);
					return;
				}


				// Fallo de comunicación con server...
				result = false;
			}
		Debug.Log ("Vamos al callback:"+_callback.Method.Name);
		// The callback receives the raw body whenever a response exists, even on failure, and an
		// empty string otherwise.
		string resultString= string.Empty;
		if (resp != null)
			resultString = resp.DataAsText;
		waitingResponse = false;
		_callback(resultString, result);
		// Local data is stored after every completed call, once the callback has run.
		GameMode_Base.Get().DataManager.LocalStore();
	});

		// All handling above runs later in the response callback; the request goes out only with
		// this Send.
		request.RawData = System.Text.Encoding.UTF8.GetBytes (JsonConvert.SerializeObject (data));
		request.Send();

}

	/// <summary>
	/// Prefers the stored config entry, with the PlayerPrefs value as its default; 0 from both
	/// gives the current server-adjusted time.
	/// </summary>
	public  long getLastTime(){
		long lastLoginTime = DAO.account_config.getConfigEntry (accountConfigEntries.GameBaseGetLastTime, (long)PlayerPrefs.GetInt("Game-BaseGetLastTime"));
		if (lastLoginTime == 0)
			lastLoginTime = _instance.GetTime();
		return lastLoginTime;
	}
	
	/// <summary>
	/// Skips saving while GetTime is not positive.
	/// </summary>
	public  void saveLastTime() {
		if (GetTime () > 0)
			DAO.account_config.setConfigEntry (accountConfigEntries.GameBaseGetLastTime, GetTime ());
	}
	
	public static T Decode<T>(string value) {
		return JsonConvert.DeserializeObject<T>(value);
	}
	
	/// <summary>
	/// Hashes the UTF-8 bytes with SHA-1 and writes each byte as two lowercase hex digits, which
	/// gives 40 characters.
	/// </summary>
	public string Sha1Sum(string strToEncrypt) {
		UTF8Encoding ue = new UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);
		
		SHA1 sha1 = new SHA1CryptoServiceProvider();
		byte[] hashBytes = sha1.ComputeHash(bytes);
		
		// Convert the hash bytes to a string (base 16)
		string hashString = "";
		
		for (int i = 0; i < hashBytes.Length; i++)		{
			hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}
		return hashString.PadLeft(32, '0');
	}

	/// <summary>
	/// Callback for a re-login: success reloads the splash scene, and failure shows a connection
	/// alert tagged ER03.
	/// </summary>
	public void processLoginOnTheFly( string response, bool ok )
	{
		Debug.Log("login response "+ ok +" "+ response);
		if (ok && response != null) {
			SceneLoader.LoadScene(TSScenes.SplashScreen);
		} else{
			GM.Get().ShowAlert (LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral ("_ui_server_connection_error_alert_desc")+" (ER03)", LocaleManager.getLiteral ("_ui_accept"), false, null);
		}
	}

	/// <summary>
	/// Delayed re-login as an existing player, using the stored account nickname.
	/// </summary>
	IEnumerator WaitAndLogin( float waitTime ){
		yield return new WaitForSeconds(waitTime);
		Debug.Log("Login on the fly");
		StartSession (processLoginOnTheFly, DAO.accounts.userAccount.nickname, false, 0);
	}


	/// <summary>
	/// Requests a full player resync and passes the raw reply to the caller's callback.
	/// </summary>
	public void askTotalSync( Action<string, bool> _callback)
	{
		ServerSyncPlayer syncData = null ;
		syncData = new ServerSyncPlayer (true);
		syncData.acc = (int)ServerRequests.SyncPlayerData;
		syncData.sync = TubiEnums.syncplayer.all;
		GameMode_Base.Get ().ActionManager.SendToServer (syncData, _callback);
	}
}
