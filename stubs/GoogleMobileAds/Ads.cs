// Stand-in for Google Mobile Ads / AdMob (outside service, not rebuilt): an ad loads on the next frame;
// shown, it reports opened, (a rewarded video: started, watched to the end and rewarded,) then closed.
// The shared rewarded-video instance belongs to one run of the host (a new process starts without it).
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Imitates AdMob through Host.Post callbacks. Loading never raises OnAdFailedToLoad or
	/// OnAdLeavingApplication, and Initialize does nothing, unlike the real SDK, which starts its
	/// ads service.
	/// </summary>
	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		bool loaded;
		int run;

		public static RewardBasedVideoAd Instance
		{
			get
			{
				if (instance == null || instance.run != Host.s_runs)
					instance = new RewardBasedVideoAd { run = Host.s_runs };
				return instance;
			}
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Host.Post(() =>
			{
				loaded = true;
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Host.Post(() =>
			{
				OnAdOpening?.Invoke(this, EventArgs.Empty);
				OnAdStarted?.Invoke(this, EventArgs.Empty);
				// The reward here is fixed, while AdMob reports the type and amount set for the ad
				// unit.
				OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			});
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd(AdRequest request)
		{
			Host.Post(() =>
			{
				loaded = true;
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Host.Post(() =>
			{
				OnAdOpening?.Invoke(this, EventArgs.Empty);
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			});
		}
	}
}
