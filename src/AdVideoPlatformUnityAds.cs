/*
 * AdVideoPlatform that never has an ad: both availability checks return false, the show and pause
 * calls do nothing, and Init only stores the callback and logs an error.
 */
using UnityEngine;

public class AdVideoPlatformUnityAds : AdVideoPlatform 
{
	
	
	public override void Init(onRewarderVideoViewed _callb)
	{
		callback = _callb;
		Debug.LogError("INICIOALIZANDO EL ADS DE GOOGLE MAL!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
	}
	
	public override bool isRewardedVideoAvailable()
	{
		return false;
	}
	
	public override bool isAdVideoAvailable()
	{
		return false;
	}
	
	
	public override void showRewardedVideo()
	{
	}
	
	public override void showAdVideo()
	{
	}
	
	public override void onApplicationPause(bool pause)
	{
	}

}
