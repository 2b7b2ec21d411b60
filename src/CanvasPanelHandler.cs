/*
 * Runs the main-menu canvas. On start it restores the sound and control-scheme choices from
 * PlayerPrefs, opens either the main menu or level selection, and loads interstitial and rewarded
 * video ads. Button handlers switch panels, store the chosen level, car and control scheme, and
 * spend coins to unlock vehicles. The static mute and levelPanelOn flags are shared with the game
 * scene. The rewarded-ad callback sets a Timer back to 30 seconds and resumes time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;


public class CanvasPanelHandler : MonoBehaviour
{

	public GameObject MainMenu ;
	public GameObject LevelSelection ;
	public GameObject loadingPanel ;
	public GameObject settingPanel;
	public GameObject PermissionPanelForMoreApps;
	/// <summary>
	/// Start assigns it, so it points to the most recently started handler; it is static so other
	/// scripts can reach it without a reference.
	/// </summary>
	public static CanvasPanelHandler Instance;
	public Toggle soundToggle;
	public Sprite toggleOn;
	public Sprite toggleoff;
	public GameObject arrowButton;
	public GameObject tiltButton;
	public GameObject steeringButton;
	public GameObject RewarderPanel;
	public GameObject timer;
	/// <summary>
	/// GameOverAndCompleteHandler.Next sets this to true before it reloads the menu scene, so Start
	/// opens level selection instead of the main menu.
	/// </summary>
	public static bool levelPanelOn =  false;
	/// <summary>
	/// Shared mute state, also read by GameOverAndCompleteHandler to restore the volume after a
	/// rewarded ad.
	/// </summary>
	public static bool mute ;
	public static bool check;
	private Color32 selectedColor , unSelectedColor;
	private int counter ;
	RewardBasedVideoAd rewardBasedVideo;
	private bool AdhasShown =  false;// to display video is already displayed
	public GameObject ResultImage; // to display rewarded status
	public string rewardedAdID;
	public Text coins_Text;



	// Use this for initialization
	void Start ()
	{

		// A Volume of 0 (never saved) or 1 means sound on. Any other value means muted;
		// SoundToggle stores 2 for off.
		if (PlayerPrefs.GetInt ("Volume") == 1 || PlayerPrefs.GetInt ("Volume") == 0) {
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleOn;
			AudioListener.volume = 1;
			mute =  false;

		} else {
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleOn;
			AudioListener.volume = 0;
			mute =  true;
		}

		// On first run this defaults the scheme to Steering, so one of the branches below matches
		// a known scheme.
		if (PlayerPrefs.GetString ("Controls") == string.Empty) {
			PlayerPrefs.SetString ("Controls", "Steering");

		}
		if (PlayerPrefs.GetString ("Controls") == "Arrows") {

			// For the chosen scheme, child 0 of its button is activated and child 1 hidden. TiltA,
			// Steering and Arrows use the same pairing.
			arrowButton.transform.GetChild(0).gameObject.SetActive(true);
			arrowButton.transform.GetChild(1).gameObject.SetActive (false);

		} else if (PlayerPrefs.GetString ("Controls") == "Steering") {

			steeringButton.transform.GetChild(0).gameObject.SetActive(true);
			steeringButton.transform.GetChild(1).gameObject.SetActive (false);

		} else {
			if (PlayerPrefs.GetString ("Controls") == "Tilt") {


				tiltButton.transform.GetChild(0).gameObject.SetActive(true);
				tiltButton.transform.GetChild(1).gameObject.SetActive (false);
			}
		}

		Instance = this;
		// Time.timeScale persists across scene loads. The game scene leaves it near zero when the
		// menu is loaded from its pause or result panels.
		Time.timeScale = 1;
		if(!levelPanelOn)
		MainMenu.gameObject.SetActive (true);
		else
		LevelSelection.gameObject.SetActive (true);


		selectedColor = new Color32 (255, 180, 0, 255);
		unSelectedColor = new Color32 (255, 255, 255, 255);
		counter = 1;

		// Syncs the toggle's isOn state and sprite with the mute value decided above.
		if (!mute) {
			AudioListener.volume = 1;
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleOn;
			soundToggle.isOn =  true;

		} else {
			AudioListener.volume = 0;
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleoff;
			soundToggle.isOn =  false;
		}

		// Preloads an interstitial for settingsClose and loads the first rewarded video. The
		// handler is added to the shared RewardBasedVideoAd singleton and removed again in
		// OnDestroy, so a destroyed panel gets no callbacks.
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		// load the rewarded video ad.
		this.RequestRewardBasedVideo();
		rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

		ResultImage.SetActive (false);



	}


	/// <summary>
	/// Loads a rewarded video with the ad unit id set in the inspector. It is called at start and
	/// right after each Show, so the next ad can load.
	/// </summary>
	public void RequestRewardBasedVideo()
	{
		string adUnitId = rewardedAdID;
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the rewarded video ad with the request.
		this.rewardBasedVideo.LoadAd(request,adUnitId);
	}

	/// <summary>
	/// Enables the AudioSource, which plays its clip if play-on-awake is set, and disables it again
	/// 0.8 seconds later through audioFalse.
	/// </summary>
	public void ButtonClickSound() {
		GetComponent<AudioSource> ().enabled = true;
		Invoke ("audioFalse", 0.8f);

	}
	void audioFalse() {
		GetComponent<AudioSource> ().enabled = false;

	}
	// Update is called once per frame
	void Update ()
	{

	}
	/// <summary>
	/// Stores the chosen level, fills in the default car and controls, then shows the loading
	/// panel. This method does not load a scene itself.
	/// </summary>
	public void PlayLevel (int n)
	{
		PlayerPrefs.SetInt ("Level", n);
		// GetInt returns 0 when no car has ever been chosen, so car 1 becomes the default.
		if (PlayerPrefs.GetInt ("CarSelected") == 0) {
			PlayerPrefs.SetInt ("CarSelected", 1);
		}
		if (PlayerPrefs.GetString ("Controls") == string.Empty) {
			PlayerPrefs.SetString ("Controls", "Steering");

		}

		loadingPanel.SetActive (true);

	}
	public void mainMenu ()
	{

		
		LevelSelection.SetActive (false);
		loadingPanel.SetActive (false);
		MainMenu.SetActive (true);
	}
	public void settings ()
	{

		settingPanel.SetActive (true);
	}
	public void settingsClose ()
	{

		settingPanel.SetActive (false);
		// Closing settings shows an interstitial and then requests the next one at once.
		GoogleMobileAdsScript.Instance.ShowInterstitial ();
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
	}
	/// <summary>
	/// Saves 1 for on and 2 for off. Start treats 0 as on as well, so a fresh install starts
	/// unmuted.
	/// </summary>
	public void SoundToggle ()
	{
		if (soundToggle.isOn) {
			PlayerPrefs.SetInt ("Volume", 1);
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleOn;
			AudioListener.volume = 1;
			mute =  false;
		} else {
			PlayerPrefs.SetInt ("Volume", 2);
			soundToggle.GetComponentInChildren<Image> ().sprite = toggleoff;
			AudioListener.volume = 0;
			mute =  true;
		}
	}
	public void BuyVehicle (GameObject buyButton)
	{
		bool unOnce = true;
		// The price is parsed from the text of the second child of the button's first child, so
		// that label must hold a plain integer or int.Parse throws.
		int price = int.Parse (buyButton.transform.GetChild (0).gameObject.transform.GetChild (1).gameObject.GetComponent<Text> ().text);
		if (unOnce) {
			// Example: with 500 coins and a price of 300, 200 coins are left and the vehicle is
			// marked Unlocked. With 200 coins nothing changes.
			if (PlayerPrefs.GetInt ("Coins", 0)< price)
				return;
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins", 0) - price);
			// The unlock key is the parent GameObject's name, so each vehicle's parent object
			// needs a distinct name.
			PlayerPrefs.SetString (buyButton.transform.parent.gameObject.name, "Unlocked");
			buyButton.gameObject.SetActive (false);
			buyButton.transform.GetChild (1).gameObject.SetActive (false);
		}
		unOnce = false;
	}
	public void SelectCar (int carNumber)
	{
		
		// Only 1, 2 and 3 are stored. Any other number keeps the previous selection.
		if (carNumber == 1) {
			{
				PlayerPrefs.SetInt ("CarSelected", 1);
			}
		} else if (carNumber == 2) {
			{
				PlayerPrefs.SetInt ("CarSelected", 2);
			}
		} else if (carNumber == 3) {
			{
				PlayerPrefs.SetInt ("CarSelected", 3);
			}
		}
	}
	/// <summary>
	/// Saves Tilt and activates child 0 on this button and child 1 on the other two, matching what
	/// Start restores.
	/// </summary>
	public void TiltA ()
	{
		PlayerPrefs.SetString ("Controls", "Tilt");
		tiltButton.transform.GetChild(0).gameObject.SetActive(true);
		tiltButton.transform.GetChild(1).gameObject.SetActive (false);

		steeringButton.transform.GetChild (0).gameObject.SetActive (false);
		steeringButton.transform.GetChild (1).gameObject.SetActive (true);

		arrowButton.transform.GetChild (0).gameObject.SetActive (false);
		arrowButton.transform.GetChild (1).gameObject.SetActive (true);

	}
	public void Steering ()
	{
		PlayerPrefs.SetString ("Controls", "Steering");
		tiltButton.transform.GetChild (0).gameObject.SetActive (false);


		steeringButton.transform.GetChild (0).gameObject.SetActive (true);


		arrowButton.transform.GetChild (0).gameObject.SetActive (false);

		tiltButton.transform.GetChild (1).gameObject.SetActive (true);

		arrowButton.transform.GetChild (1).gameObject.SetActive (true);
		steeringButton.transform.GetChild (1).gameObject.SetActive (false);
	}
	public void Arrows ()
	{
		PlayerPrefs.SetString ("Controls", "Arrows");
		tiltButton.transform.GetChild (0).gameObject.SetActive (false);
		steeringButton.transform.GetChild (0).gameObject.SetActive (false);

		arrowButton.transform.GetChild (0).gameObject.SetActive (true);

		steeringButton.transform.GetChild (1).gameObject.SetActive (true);
		tiltButton.transform.GetChild (1).gameObject.SetActive (true);

		arrowButton.transform.GetChild (1).gameObject.SetActive (false);

	}

	/// <summary>
	/// If a rewarded video is loaded, it is shown and a new one is requested. Otherwise a notice
	/// stays up for 2 seconds until Setoff hides it.
	/// </summary>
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

	/// <summary>
	/// Reward callback. It shows a confirmation, sets the Timer to 30 seconds, closes the reward
	/// panel, sets timeScale back to 1 and restores the volume according to mute.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		ResultImage.SetActive (true);
		ResultImage.GetComponentInChildren<Text> ().text = "Great, you have been rewarded with 30 seconds";
		Invoke ("Setoff", 2);
		timer.GetComponent<Timer> ().seconds = 30;
		RewarderPanel.SetActive (false);
		Time.timeScale = 1;
		AudioListener.volume = mute ? 0 : 1;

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
