/*
 * Drives the main menu with Program.Run commands through Play.Do, then checks PlayerPrefs, the
 * objects Find can see and their components. Each test starts from Play.Menu's reset store.
 * Calling Program.Start again reloads the menu, so a test can set stored values first and then
 * check what opening the menu makes of them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The main menu scene's jobs.
public class MenuTests
{
	[Fact]
	public void OpeningTheMenuRestoresMutedSoundAndDefaultControls ()
	{
		Play.Menu ();
		// Set after Play.Menu so that only the reload below sees it; the test expects 2 to be read
		// as muted.
		PlayerPrefs.SetInt ("Volume", 2);
		Program.Start ();
		Assert.Equal ("ToggleOff", Scenes.soundToggle.GetComponent<Image> ().sprite.name);
		Assert.False (Scenes.soundToggle.isOn);
		Assert.Equal (0, AudioListener.volume);
		// Play.Menu emptied Controls, and opening the menu is expected to store Steering as the
		// default.
		Assert.Equal ("Steering", PlayerPrefs.GetString ("Controls"));
		Assert.True (GameObject.Find ("Canvas").GetComponent<CanvasPanelHandler> ().steeringButton.transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Play.Shown ("MainMenuPanel"));
	}

	[Fact]
	public void SoundToggleStoresVolumeAndMutes ()
	{
		Play.Menu ();
		// Program.Run flips the toggle before sending SoundToggle, so the first click turns the
		// default-on toggle off and the second turns it back on.
		Play.Do ("click Canvas SoundToggle");
		Assert.Equal (2, PlayerPrefs.GetInt ("Volume"));
		Assert.Equal ("ToggleOff", Scenes.soundToggle.GetComponent<Image> ().sprite.name);
		Assert.Equal (0, AudioListener.volume);
		Play.Do ("click Canvas SoundToggle");
		Assert.Equal (1, PlayerPrefs.GetInt ("Volume"));
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void ChoosingControlsStoresThemAndSwitchesTheButtons ()
	{
		Play.Menu ();
		// Settings opens first because the control buttons sit under the hidden settings panel,
		// where Find could not see their markers.
		Play.Do ("click Canvas settings", "click Canvas Arrows");
		Assert.Equal ("Arrows", PlayerPrefs.GetString ("Controls"));
		Assert.True (Play.Shown ("ArrowsButtonChosen"));
		Assert.True (Play.Shown ("SteeringButtonUnchosen") && Play.Shown ("TiltButtonUnchosen"));
		Play.Do ("click Canvas TiltA");
		Assert.Equal ("Tilt", PlayerPrefs.GetString ("Controls"));
		Assert.True (Play.Shown ("TiltButtonChosen") && Play.Shown ("ArrowsButtonUnchosen"));
		// Reloading the menu is expected to show the stored Tilt choice on the buttons.
		Program.Start ();
		Assert.True (GameObject.Find ("Canvas").GetComponent<CanvasPanelHandler> ().tiltButton.transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void SettingsOpensAndCloses ()
	{
		Play.Menu ();
		Play.Do ("click Canvas settings");
		Assert.True (Play.Shown ("SettingsPanel"));
		Assert.Contains ("[ad] interstitial shown", Play.Do ("click Canvas settingsClose"));
		Assert.False (Play.Shown ("SettingsPanel"));
	}

	[Fact]
	public void BuyingAVehicleTakesItsPriceAndUnlocksIt ()
	{
		Play.Menu ();
		PlayerPrefs.SetInt ("Coins", 600);
		// The fourth word is looked up by name and passed as the argument; paying 500 for Bus2 out
		// of 600 leaves 100.
		Play.Do ("click Canvas BuyVehicle Bus2Buy");
		Assert.Equal (100, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("Unlocked", PlayerPrefs.GetString ("Bus2"));
		Assert.False (Play.Shown ("Bus2Buy"));
		Program.Start ();
		Assert.False (Play.Shown ("Bus2Buy"));
		Assert.True (Play.Get<Image> ("Bus2Select").enabled);
		Assert.True (Play.Shown ("Bus3Buy"));
	}

	[Fact]
	public void BuyingWithTooFewCoinsChangesNothing ()
	{
		Play.Menu ();
		// One coin short of Bus3's 750.
		PlayerPrefs.SetInt ("Coins", 749);
		Play.Do ("click Canvas BuyVehicle Bus3Buy");
		Assert.Equal (749, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("", PlayerPrefs.GetString ("Bus3"));
		Assert.True (Play.Shown ("Bus3Buy"));
	}

	[Fact]
	public void SelectCarStoresIt ()
	{
		Play.Menu ();
		// A numeric fourth word is passed as an int.
		Play.Do ("click Canvas SelectCar 3");
		Assert.Equal (3, PlayerPrefs.GetInt ("CarSelected"));
	}

	[Fact]
	public void LevelsUpToTheHighestReachedAreEnabled ()
	{
		Play.Menu ();
		// With 3 levels reached, Level3 is the last button expected to be enabled.
		PlayerPrefs.SetInt ("BussLevelCompleted", 3);
		Program.Start ();
		Assert.True (Play.Get<Button> ("Level3").enabled);
		Assert.True (Play.Shown ("Level3Unlocked") && !Play.Shown ("Level3Locked"));
		Assert.False (Play.Get<Button> ("Level4").enabled);
		Assert.True (Play.Shown ("Level4Locked"));
	}

	[Fact]
	public void StarsFollowEachLevelKey ()
	{
		Play.Menu ();
		PlayerPrefs.SetInt ("LevelKey1", 1);
		PlayerPrefs.SetInt ("LevelKey2", 2);
		// Each LevelKey value is the star count shown; level 3 keeps the 0 that Play.Menu stored
		// and shows no stars.
		PlayerPrefs.SetInt ("LevelKey26", 3);
		Program.Start ();
		Assert.True (Play.Shown ("Level1Star1") && !Play.Shown ("Level1Star2"));
		Assert.True (Play.Shown ("Level2Star2") && !Play.Shown ("Level2Star3"));
		Assert.True (Play.Shown ("Level26Star1") && Play.Shown ("Level26Star2") && Play.Shown ("Level26Star3"));
		Assert.False (Play.Shown ("Level3Star1"));
	}

	[Fact]
	public void PlayLevelLoadsThePlayScene ()
	{
		Play.Menu ();
		Play.Do ("click Canvas PlayLevel 2");
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CarSelected"));
		Assert.True (Play.Shown ("LoadingPanel"));
		// Each waited second is ten frames of 0.1 seconds; the load is expected to be half done
		// after one second and finished after two.
		Assert.Contains ("[ad] interstitial shown", Play.Do ("wait 1"));
		Assert.True (Play.Get<Slider> ("LoadingSlider").value >= 0.5f);
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
		Play.Do ("wait 1");
		Assert.Equal ("PlayMode", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void MainMenuButtonShowsTheMainMenuPanel ()
	{
		Play.Menu ();
		Play.Do ("click Canvas mainMenu");
		Assert.True (Play.Shown ("MainMenuPanel"));
		Assert.False (Play.Shown ("LevelSelection") || Play.Shown ("LoadingPanel"));
	}

	[Fact]
	public void RewardedAdRewardsOrSaysItIsNotAvailable ()
	{
		Play.Menu ();
		// The menu loaded once more, after a level: the reward reaches only the live scene.
		Play.Do ("click Canvas PlayLevel 1", "wait 2", "click GameUI MainMenu");
		// With the id empty, any later LoadAd leaves the shared RewardBasedVideoAd.Instance
		// unloaded, so once the first show unloads it, the second click finds no ad.
		GameObject.Find ("Canvas").GetComponent<CanvasPanelHandler> ().rewardedAdID = "";
		Assert.Contains ("[ad] rewarded video shown", Play.Do ("click Canvas ShowRewardedAd"));
		Assert.Equal ("Great, you have been rewarded with 30 seconds", Play.Get<Text> ("ResultText").text);
		// The result message is expected to be gone within 2 seconds.
		Play.Do ("wait 2");
		Assert.False (Play.Shown ("ResultImage"));
		Play.Do ("click Canvas ShowRewardedAd");
		Assert.Equal ("Sorry, the ad is not available", Play.Get<Text> ("ResultText").text);
		Play.Do ("wait 2");
		Assert.False (Play.Shown ("ResultImage"));
	}

	[Fact]
	public void ClickSoundPlaysForAMoment ()
	{
		Play.Menu ();
		Assert.Contains ("[sound] Canvas plays", Play.Do ("click Canvas ButtonClickSound"));
		Assert.True (Play.Get<AudioSource> ("Canvas").enabled);
		// The click sound is expected to be switched off again within 0.8 seconds.
		Play.Do ("wait 0.8");
		Assert.False (Play.Get<AudioSource> ("Canvas").enabled);
	}
}
