using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Networking;
#if UNITY_ANDROID &&  UNITY_ADS
using UnityEngine.Advertisements;
#endif



public class AdVideoManager : MonoBehaviour
{
	public delegate void OnVideoViewed (string name,int n);
	public static OnVideoViewed callback;
	
	static string gameZoneVideo;
	static List<AdVideoPlatform> plataformas;
	
	static AdVideoManager instace;
	
	static AdVideoPlatform.onRewarderVideoViewed	afv;

	// Use this for initialization
	void Start () 
	{
		instace = this;
		DontDestroyOnLoad(gameObject);
		plataformas = new List<AdVideoPlatform> ();
		string sPlataformas = "admob"; // ESTA ES LA MATRIZ COMA SEPARADA DE LAS PLATAFORMAS DE VIDEO QUE QUEREMOS USAR. 
		if (!string.IsNullOrEmpty (sPlataformas))
		{
			string[] sM = sPlataformas.Split (",".ToCharArray());
			for (int i =0;i<sM.Length;++i)
			{
				switch (sM[i])
				{
					case "admob":
						plataformas.Add(new AdVideoPlatformUnityAdmob());						
						break;
				}
			}
		}
		foreach (AdVideoPlatform adv in plataformas)
		{
			adv.Init(awardedVideoViewed);
		}
	}
	
	void OnApplicationPause(bool pause)
	{
		if (plataformas == null)
			return;
		foreach (AdVideoPlatform adv in plataformas)
		{
			adv.onApplicationPause(pause);
		}
	}
	
	public static bool isAwardedVideoAvailable(string gameZone)
	{
		if (!userCanSeeVideo(gameZone))
			return false;
		if (plataformas == null)
			return false;
		foreach (AdVideoPlatform adv in plataformas)
		{
			if ( adv.isRewardedVideoAvailable())
				return true;
		}
		return false;
	}
	
	public static bool isInterstitialVideoAvailable(string gameZone)
	{
		if (!userCanSeeVideo(gameZone))
			return false;
		if (plataformas == null)
			return false;
		foreach (AdVideoPlatform adv in plataformas)
		{
			if ( adv.isAdVideoAvailable())
				return true;
		}
		return false;
	}
	
	public  static void ShowAwardedVideo(string gameZone, OnVideoViewed _callb = null)
	{
		
		callback = _callb;
		if (plataformas == null)
			return;
		foreach (AdVideoPlatform adv in plataformas)
		{
			if (adv != null && adv.isRewardedVideoAvailable())
			{
				registerVideoShown(gameZone);
				adv.showRewardedVideo();
				return;
			}else{
				GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),LocaleManager.getLiteral("_ui_videoad_not_avaible"),LocaleManager.getLiteral("_ui_accept"), false, null);
			}
		}
	}
	
	public  static void ShowInterstitialVideo(string gameZone)
	{
		
		if (plataformas == null)
			return;
		foreach (AdVideoPlatform adv in plataformas)
		{
			if (adv != null && adv.isAdVideoAvailable()) 
			{
				registerVideoShown(gameZone);
				adv.showAdVideo();
				return;
			}
		}
	}
	
	public static void awardedVideoViewed(string name,int num)
	{
		DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionAdsWatched);
		DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalAdsWatched);
		if (callback != null)
		{
			ServerController.ExecuteOnMainThread.Enqueue(() => {
				callback(name,num);
			});
		}
	}
	
	static void registerVideoShown(string idGameLocation)
	{
		Debug.Log("registerVideoShown");
		Debug.Log(idGameLocation);
		Debug.Log("Repros: "+PlayerPrefsEncrypted.GetInt("Num-userCanSeeVideo-"+idGameLocation,0));
		Debug.Log("Time: "+PlayerPrefsEncrypted.GetString("Start-userCanSeeVideo-"+idGameLocation));
		
		int videoads_max_videos_per_time_period = 3;
		if (DB.DAO.game_balance.videoads_max_videos_per_time_period != null)
			videoads_max_videos_per_time_period = DB.DAO.game_balance.videoads_max_videos_per_time_period.value;
		
		int videoads_time_period_minutes= 10;
		if (DB.DAO.game_balance.videoads_time_period_minutes != null)
			videoads_time_period_minutes = DB.DAO.game_balance.videoads_time_period_minutes.value;
		
		int repros = PlayerPrefsEncrypted.GetInt("Num-userCanSeeVideo-"+idGameLocation,0);
		repros ++;
		string date = PlayerPrefsEncrypted.GetString("Start-userCanSeeVideo-"+idGameLocation);
		if (!string.IsNullOrEmpty(date))
		{
			DateTime videoDate = DateTime.Parse(date);
			int dif = Math.Abs( (int)DateTime.Now.Subtract(videoDate).TotalMinutes);
			Debug.Log("Diff: "+dif+" >  period time:"+videoads_time_period_minutes);
			if (dif > videoads_time_period_minutes)
			{
				PlayerPrefsEncrypted.SetInt("Num-userCanSeeVideo-"+idGameLocation,1);
				PlayerPrefsEncrypted.SetString("Start-userCanSeeVideo-"+idGameLocation,DateTime.Now.ToString());
			}else{
				PlayerPrefsEncrypted.SetInt("Num-userCanSeeVideo-"+idGameLocation,repros);
			}
		}else{
			PlayerPrefsEncrypted.SetInt("Num-userCanSeeVideo-"+idGameLocation,1);
			PlayerPrefsEncrypted.SetString("Start-userCanSeeVideo-"+idGameLocation,DateTime.Now.ToString());
		}
	}
	
	public static bool userCanSeeVideo(string idGameLocation)
	{
		int repros = PlayerPrefsEncrypted.GetInt("Num-userCanSeeVideo-"+idGameLocation,0);
		
		int videoads_max_videos_per_time_period= 3;
		if (DB.DAO.game_balance.videoads_max_videos_per_time_period != null)
			videoads_max_videos_per_time_period = DB.DAO.game_balance.videoads_max_videos_per_time_period.value;
		
		int videoads_time_period_minutes= 10;
		if (DB.DAO.game_balance.videoads_time_period_minutes != null)
			videoads_time_period_minutes = DB.DAO.game_balance.videoads_time_period_minutes.value;
		
		Debug.Log("reproducciones:"+ repros + " max_videos:"+videoads_max_videos_per_time_period);
		
		if (repros < videoads_max_videos_per_time_period)
			return true;
		
		string date = PlayerPrefsEncrypted.GetString("Start-userCanSeeVideo-"+idGameLocation);
		if (!string.IsNullOrEmpty(date))
		{
			DateTime videoDate = DateTime.Parse(date);
			int dif = Math.Abs((int)DateTime.Now.Subtract(videoDate).TotalMinutes);
			
			if (dif >= videoads_time_period_minutes)
				return true;
			return false;
		}
		return true;
	}
}


public abstract class AdVideoPlatform
{
	public delegate void onRewarderVideoViewed (string name,int amount);	
	public onRewarderVideoViewed callback;
	
	public abstract void Init(onRewarderVideoViewed _callb);
	public abstract bool isRewardedVideoAvailable();
	public abstract bool isAdVideoAvailable();
	public abstract void showRewardedVideo();
	public abstract void showAdVideo();
	public abstract void onApplicationPause(bool pause);
}
