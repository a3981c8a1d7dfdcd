/*
 * Wraps the Google Mobile Ads SDK as an AdVideoPlatform that holds one rewarded video and one
 * interstitial. Init stores the reward callback, initialises the SDK and starts loading both ads.
 * The availability checks and show calls only ask each ad whether it has loaded. A shared reward
 * flag is cleared whenever a load starts and set when the SDK reports a reward. The rewarded-video
 * close handler fires the callback only if that flag is set, then requests the next video, and
 * closing an interstitial likewise requests a fresh one.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdVideoPlatformUnityAdmob : AdVideoPlatform 
{

	/// <summary>
	/// Taken from the SDK's shared RewardBasedVideoAd.Instance in requestFirstInterstitial; it
	/// stays null until Init has run, and the availability and show methods dereference it without
	/// a check.
	/// </summary>
	RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// Replaced by a new InterstitialAd on every RequestInterstitial call, each with its own
	/// handler subscriptions.
	/// </summary>
	InterstitialAd interstitial;

	/// <summary>
	/// True only between a rewarded event and the next load request; RequestInterstitial and
	/// RequestRewardedVideo both reset it, so reloading either ad clears it.
	/// </summary>
	bool reward;
	public override void Init(onRewarderVideoViewed _callb)
	{
		callback = _callb;
		string appId = "ADMOB_APP_ID_PLACEHOLDER";

		// The SDK is initialised before either ad is requested.
		MobileAds.Initialize(appId);
		// This call loads the interstitial, and the next one subscribes the rewarded-video
		// handlers and loads the video.
		requestFirstVideo();
		requestFirstInterstitial();
	}
	
	public override bool isRewardedVideoAvailable()
	{
		return rewardBasedVideo.IsLoaded();
	}
	
	public override bool isAdVideoAvailable()
	{
		return interstitial.IsLoaded();
	}
	
	
	public override void showRewardedVideo()
	{
		// With nothing loaded the call returns quietly, so the caller gets no sign that no video
		// was shown.
		if(rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
	}
	
	public override void showAdVideo()
	{
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	
	public override void onApplicationPause(bool pause)
	{
	}


	void requestFirstVideo()
	{
		RequestInterstitial();
	}
	
	void requestFirstInterstitial()
	{
		rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

		// The load is requested only after all handlers are attached, so no event from this load
		// is missed.
		RequestRewardedVideo();
	}
	
	// Load the Interstitial.
	void RequestInterstitial()
	{
		reward = false;
		string unityId = "ADMOB_AD_UNIT_ID_PLACEHOLDER";
		// Each load builds a new interstitial object and overwrites the field, which is what lets
		// HandleOnAdClosed start a fresh load.
		interstitial = new InterstitialAd(unityId);
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleOnAdLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleOnAdOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleOnAdClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}
	
	// Load the RewardedVideo.
	void RequestRewardedVideo()
	{
		reward = false;
		string unityId = "ADMOB_AD_UNIT_ID_PLACEHOLDER";
		AdRequest request = new AdRequest.Builder().Build();
		// The ad unit id goes with each load on the singleton, whereas the interstitial takes its
		// id in the constructor.
		rewardBasedVideo.LoadAd(request, unityId);
	}


	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		Debug.Log("HandleRewardBasedVideoLoaded event received");
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log(
			"HandleRewardBasedVideoFailedToLoad event received with message: "
				+ args.Message);
			
	}
	
	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleRewardBasedVideoOpened event received");
		
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleRewardBasedVideoStarted event received");
		
	}
	
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleRewardBasedVideoClosed event received");


		Debug.Log("CERRANDOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");
		
		// The callback runs only if a rewarded event arrived before the close, so a video closed
		// early grants nothing. It passes an empty name and zero rather than the SDK's reward type
		// and amount.
		if (callback != null && reward == true)
		{
			Debug.Log("llamando al callback");
			callback(string.Empty,0);
		}  
		// Reloading here also clears the reward flag, so the next video starts unrewarded.
		RequestRewardedVideo();
		Debug.Log("pido sigueitne vidoe.");
	}

	public void HandleRewardBasedVideoRewarded(object sender, Reward args)

	{		
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		string type = args.Type;
		double amount = args.Amount;
		Debug.Log(
			"HandleRewardBasedVideoRewarded event received for "
						+ amount.ToString() + " " + type);
		// Only records the reward; the callback waits for the close event.
		reward = true;	
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleRewardBasedVideoLeftApplication event received");
	}
	
	// ADS


	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleAdLoaded event received");
	}

	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log(
			"HandleFailedToReceiveAd event received with message: "
							 + args.Message);
	}

	public void HandleOnAdOpened(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleAdOpened event received");
	}

	public void HandleOnAdClosed(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleAdClosed event received");
		// Each close loads a replacement interstitial, so isAdVideoAvailable can return true again
		// once it has loaded.
		RequestInterstitial();
	}

	public void HandleOnAdLeftApplication(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleAdLeftApplication event received");
	}
	
	public void HandleOnAdLeavingApplication(object sender, EventArgs args)
	{
		Debug.Log("info del sender:"+Newtonsoft.Json.JsonConvert.SerializeObject(sender));
		Debug.Log("HandleRewardBasedVideoLeftApplication event received");
	}
}
