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

	public class RewardBasedVideoAd
	{
		bool loaded;
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
		}

		public bool IsLoaded () => loaded;

		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine ("[ad] rewarded video shown");
			OnAdRewarded?.Invoke (this, new Reward { Type = "Reward", Amount = 1 });
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
		}

		public bool IsLoaded () => loaded;

		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine ("[ad] interstitial shown");
		}
	}
}
