/*
 * Runs the in-game UI. The pause, level-complete, game-over and time-over panels freeze play by
 * setting Time.timeScale to 0.000001; Resume, Restart and the reward callback set it back to 1. At
 * start it preloads interstitial and rewarded video ads. It shows interstitials on game over, time
 * over and pause. A completed rewarded video gives the Timer 30 more seconds. Next sets
 * CanvasPanelHandler.levelPanelOn so the menu scene opens on level selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class GameOverAndCompleteHandler : MonoBehaviour {

	public GameObject pause;
	public GameObject camera;
	public GameObject timerBar;
	public GameObject timer;
	public GameObject steering;
	public GameObject rightArrow;
	public GameObject leftArrow;
	public GameObject kmh ;
	public GameObject kmhLebel;
	public GameObject indicators ;
	public GameObject brake ;
	public GameObject gas;
	public GameObject levelComplete;
	public GameObject gameOver;
	public GameObject pausePanel;
	public GameObject rewardedPanel;
	public GameObject dashboard;
	public bool parkingPoint;
	public GameObject levelManagerAudioSource;
	public GameObject horn;
	AudioSource pHorn;
	public static GameOverAndCompleteHandler Instance;
	RewardBasedVideoAd rewardBasedVideo;

	private bool AdhasShown = false;// to display video is already displayed
	public GameObject ResultImage; // to display rewarded status
	public string rewardedAdID;
	int stars;
	LevelManager TempL;
	int level;
	// Use this for initialization
	void Start () {
		pHorn = horn.GetComponent<AudioSource>();
		Instance= this;

		Time.timeScale = 1;
		parkingPoint = false;
level = PlayerPrefs.GetInt ("Level");
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		// load the rewarded video ad.
		this.RequestRewardBasedVideo();
		// The handler is added to the shared ad singleton here and removed in OnDestroy, so
		// rewards never reach a destroyed scene's handler.
		rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

		ResultImage.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void RequestRewardBasedVideo()
	{
		string adUnitId = rewardedAdID;
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the rewarded video ad with the request.
		this.rewardBasedVideo.LoadAd(request,adUnitId);
	}

	public void MainMenu()
	{
		// Does not reset timeScale; CanvasPanelHandler.Start sets it back to 1.
		SceneManager.LoadScene ("MainMenu");
	}
	public void Restart()
	{
		
		Time.timeScale = 1;
	
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
	public void LevelCompleteFunc(){
		// A tiny positive scale rather than 0 nearly stops physics and timers.
		Time.timeScale = 0.000001f;
		levelComplete.SetActive (true);
	}
	public void GameOverFunc(){
		Time.timeScale = 0.000001f;
		gameOver.SetActive (true);
		GoogleMobileAdsScript.Instance.ShowInterstitial ();
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
	}
	public void TimeOverFunc(){
		Time.timeScale = 0.000001f;
		// Also silences audio. HandleRewardBasedVideoRewarded restores it from
		// CanvasPanelHandler.mute.
		AudioListener.volume = 0;
		rewardedPanel.SetActive (true);
		GoogleMobileAdsScript.Instance.ShowInterstitial ();
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
	}
	public void PauseFunc(){

		Time.timeScale = 0.000001f;
		pausePanel.SetActive (true);
		// Uses a Unity Ads video when one is ready. Otherwise it falls back to the Google
		// interstitial and requests another one.
		if (Advertisement.IsReady ()) {

			Advertisement.Show ();
		} else {
			GoogleMobileAdsScript.Instance.ShowInterstitial ();
			GoogleMobileAdsScript.Instance.RequestInterstitial ();

		}


	}
	public void DashboardOffForCameraPositionChange(){

		dashboard.SetActive (false);
	}

	public void DashboardOnForCameraPositionChange(){

		dashboard.SetActive (true);
	}
	public void Resume(){
		Time.timeScale = 1;
		pausePanel.SetActive (false);
	}

	public void Horn()
	{
		pHorn.Play();
	}
	public void Next()
	{
		// Tells the menu scene to open on level selection rather than the main menu.
		CanvasPanelHandler.levelPanelOn = true;
		SceneManager.LoadScene ("MainMenu");
	}
	public void RateUs()
	{
		string packageName = "com.xtreme.cargo.truck.driver.simulator";
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + packageName);
	}

	public void ShowRewardedAd()
	{

		if (rewardBasedVideo.IsLoaded ()) {
			rewardBasedVideo.Show ();
			RequestRewardBasedVideo ();
		} else {
			ResultImage.SetActive (true);
			ResultImage.GetComponentInChildren<Text> ().text = "Sorry, the ad is not available";
			Invoke ("Setoff", 2);
		}

	}

	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		ResultImage.SetActive (true);
		ResultImage.GetComponentInChildren<Text> ().text = "Great, you have been rewarded with 30 seconds";
		Invoke ("Setoff", 2);
		timer.GetComponent<Timer> ().seconds = 30;
		// Clears timeOver as well, so the Timer can run again with its 30 restored seconds.
		timer.GetComponent<Timer> ().timeOver = false;
		rewardedPanel.SetActive (false);
		Time.timeScale = 1;
		AudioListener.volume = CanvasPanelHandler.mute ? 0 : 1;

	}
	void OnDestroy()
	{
		rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
	}
	void Setoff()
	{
		ResultImage.SetActive (false);
		AdhasShown =false;
	}

}
