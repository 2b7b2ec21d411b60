/*
 * Keeps one interstitial ad per scene: Awake publishes the component as Instance,
 * RequestInterstitial makes and loads an ad for interstitialAdID, and ShowInterstitial shows it
 * only once loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScript : MonoBehaviour
{

	public static GoogleMobileAdsScript Instance;
	public string interstitialAdID;
	InterstitialAd interstitial;

	void Awake ()
	{
		Instance = this;
	}

	public void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialAdID);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();
		// Load the interstitial with the request.
		interstitial.LoadAd (request);
	}

	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
}
