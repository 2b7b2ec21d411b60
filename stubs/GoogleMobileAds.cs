// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api). An ad loads at once when it is
// given a non-empty ad unit id and stays unloaded otherwise; showing a loaded ad prints a line and
// unloads it, and the rewarded video then rewards its watcher.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	// What both kinds of ad share: loaded at once for a non-empty ad unit id, unloaded by being shown.
	public class Ad
	{
		bool loaded;

		protected void Load (string adUnitId)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
		}

		public bool IsLoaded () => loaded;

		protected bool Shown (string kind)
		{
			if (!loaded)
				return false;
			loaded = false;
			Console.WriteLine ("[ad] " + kind + " shown");
			return true;
		}
	}

	public class RewardBasedVideoAd : Ad
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId)
		{
			Load (adUnitId);
		}

		public void Show ()
		{
			if (Shown ("rewarded video"))
				OnAdRewarded?.Invoke (this, new Reward { Type = "Reward", Amount = 1 });
		}
	}

	public class InterstitialAd : Ad
	{
		readonly string adUnitId;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Load (adUnitId);
		}

		public void Show ()
		{
			Shown ("interstitial");
		}
	}
}
