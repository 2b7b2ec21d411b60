/*
 * Plays the play scene, mostly from Play.Level, which resets the store, presses PlayLevel in the
 * menu and waits 2 seconds for the load. "stay A B" and "enter A B" send OnTriggerStay or
 * OnTriggerEnter to A with B's collider. Waits advance in 0.1-second frames, so each timed step is
 * checked just before and just after its threshold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The play scene's jobs.
public class PlayModeTests
{
	/// <summary>
	/// Looked up on each use, because Restart and other loads replace every object and script.
	/// </summary>
	static LevelManager Manager => Play.Get<LevelManager> ("LevelManager");
	static Timer Countdown => Play.Get<Timer> ("Timer");
	static RCC_Camera Camera => Play.Get<RCC_Camera> ("Camera");

	[Fact]
	public void LevelSetupPlacesTheLevelsCarAndStartsTheCountdown ()
	{
		Play.Level (1);
		Assert.True (Play.Shown ("Car1") && !Play.Shown ("Car2") && !Play.Shown ("Car3"));
		Assert.Same (GameObject.Find ("Car1").transform, Camera.playerCar);
		Assert.Equal ((13f, 6.2f), (Camera.distance, Camera.height));
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.True (Play.Shown ("Level1") && !Play.Shown ("Level2"));
		Assert.Equal (Manager.position [0], GameObject.Find ("Car1").transform.position);
		Assert.Equal (Manager.rotation [0], GameObject.Find ("Car1").transform.localEulerAngles);
		// 270 seconds, level 1's entry in Scenes.levelSeconds, shown as minutes and seconds.
		Assert.Equal ("04:30", Play.Get<Text> ("Timer").text);
		Assert.True (Play.Shown ("WayPoints1") && Play.Shown ("Traffic1Car6"));
		Assert.False (Play.Shown ("WayPoints2") || Play.Shown ("Traffic3Car1"));
	}

	[Fact]
	public void EachLevelHasItsCarControlsAndTraffic ()
	{
		Play.Menu ();
		// Choosing Arrows first is expected to leave both the steering wheel and the accelerometer
		// off for the level.
		Play.Do ("click Canvas settings", "click Canvas Arrows", "click Canvas PlayLevel 3", "wait 2");
		Assert.True (Play.Shown ("Car3") && !Play.Shown ("Car1"));
		Assert.Equal (3.5f, Camera.height);
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering || RCC_Settings.instance.useAccelerometerForSteering);
		Assert.True (Play.Shown ("WayPoints3") && Play.Shown ("Traffic3Car1"));
		Assert.False (Play.Shown ("WayPoints1") || Play.Shown ("WayPoints2") || Play.Shown ("Traffic1Car1") || Play.Shown ("Traffic2Car6"));
		// Level 5 uses Car2 and the first traffic group, so cars and groups do not simply follow
		// the level number.
		Play.Level (5);
		Assert.True (Play.Shown ("Car2") && Play.Shown ("WayPoints1") && !Play.Shown ("WayPoints3"));
	}

	[Fact]
	public void CountdownRollsOverAMinuteAndRunsOut ()
	{
		Play.Level (1);
		Play.Do ("wait 1");
		Assert.Equal ("04:29", Play.Get<Text> ("Timer").text);
		// With 0.05 seconds left, the next 0.1-second frame passes zero and rolls 04:00 over to
		// 03:59.
		Countdown.seconds = 0.05f;
		Play.Do ("wait 0.1");
		Assert.Equal ("03:59", Play.Get<Text> ("Timer").text);
		Assert.False (Play.Shown ("RewardedPanel"));
		// With no minutes left, the same step runs the countdown out: an interstitial, the
		// rewarded panel, 00:00 and time all but stopped.
		Countdown.minutes = 0;
		Countdown.seconds = 0.05f;
		Assert.Contains ("[ad] interstitial shown", Play.Do ("wait 0.1"));
		Assert.True (Play.Shown ("RewardedPanel"));
		Assert.Equal ("00:00", Play.Get<Text> ("Timer").text);
		Assert.True (Time.timeScale < 0.001f);
	}

	[Fact]
	public void RewardedAdGivesThirtyMoreSeconds ()
	{
		Play.Level (1);
		// Played again: the reward reaches only the live scene.
		Play.Do ("click GameUI Restart");
		Countdown.minutes = 0;
		Countdown.seconds = 0.05f;
		Play.Do ("wait 0.1");
		// As in the menu test, the emptied id keeps any reload from loading, so the second ad
		// request below finds no ad.
		Play.Get<GameOverAndCompleteHandler> ("GameUI").rewardedAdID = "";
		Assert.Contains ("[ad] rewarded video shown", Play.Do ("click GameUI ShowRewardedAd"));
		Assert.False (Play.Shown ("RewardedPanel"));
		// The reward adds 30 seconds: after 1 more second the countdown reads 00:29, after 28 more
		// it is still running, and 2 seconds later it has run out.
		Assert.Equal ("00:30", Play.Get<Text> ("Timer").text);
		Play.Do ("wait 1");
		Assert.Equal ("00:29", Play.Get<Text> ("Timer").text);
		Play.Do ("wait 28");
		Assert.False (Play.Shown ("RewardedPanel"));
		Play.Do ("wait 2");
		Assert.True (Play.Shown ("RewardedPanel"));
		Play.Do ("click GameUI ShowRewardedAd");
		Assert.Equal ("Sorry, the ad is not available", Play.Get<Text> ("ResultText").text);
	}

	[Fact]
	public void ClockFillsAtTheLevelsRate ()
	{
		Play.Level (1);
		// 27 of level 1's 270 seconds is a tenth of the clock.
		Play.Do ("wait 27");
		Assert.InRange (Play.Get<Image> ("Clock").fillAmount, 0.099f, 0.101f);
	}

	static void PickUp ()
	{
		// Holds Car1 in Stop1 and waits 4 seconds, long enough for the end point to appear.
		Play.Do ("stay Stop1 Car1", "wait 4");
	}

	[Fact]
	public void PickUpHoldsReleasesAndMovesTheCar ()
	{
		Play.Level (1);
		var car = GameObject.Find ("Car1");
		Play.Do ("stay Stop1 Car1", "wait 1");
		Assert.True (car.GetComponent<Rigidbody> ().isKinematic);
		// The end point appears 4 seconds after the stay: still hidden at 3.9 seconds, shown at
		// 4.0.
		Play.Do ("wait 2.9");
		Assert.False (Play.Shown ("EndPoint1"));
		Play.Do ("wait 0.1");
		Assert.True (Play.Shown ("EndPoint1"));
		// Held, the car is still inside the stop: the stop's steps run once.
		Play.Do ("stay Stop1 Car1", "wait 1");
		// A second stay releases the car, which stays at its start for 1 second and then moves to
		// Drop1.
		Assert.False (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (Manager.position [0], car.transform.position);
		Play.Do ("wait 1");
		Assert.Equal (GameObject.Find ("Drop1").transform.position, car.transform.position);
		Assert.False (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal ((18f, 7f), (Camera.distance, Camera.height));
		Assert.False (Play.Get<BoxCollider> ("Stop1").enabled);
		Assert.False (Play.Shown ("Stop1Marker") || Play.Shown ("Stop1Arrow"));
		Assert.False (Play.Shown ("Car1Luggage"));
		// The first luggage piece is expected 2 seconds after the move, with the other pieces
		// still hidden.
		Play.Do ("wait 2");
		Assert.True (Play.Shown ("Car1Luggage1") && !Play.Shown ("Car1Luggage2"));
	}

	[Fact]
	public void DropOffCompletesTheLevelAndUnlocksTheNext ()
	{
		Play.Level (1);
		PickUp ();
		// The completion panel comes 2 seconds after the car stays at the end point.
		Play.Do ("stay EndPoint1 Car1", "wait 1.9");
		Assert.False (Play.Shown ("LevelCompletePanel"));
		Play.Do ("wait 0.1");
		Assert.True (Play.Shown ("LevelCompletePanel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("BussLevelCompleted"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing ()
	{
		Play.Menu ();
		PlayerPrefs.SetInt ("BussLevelCompleted", 3);
		Play.Do ("click Canvas PlayLevel 1", "wait 2");
		PickUp ();
		Play.Do ("stay EndPoint1 Car1", "wait 2");
		Assert.True (Play.Shown ("LevelCompletePanel"));
		Assert.Equal (3, PlayerPrefs.GetInt ("BussLevelCompleted"));
	}

	[Fact]
	public void StartingStopShowsTheInstructions ()
	{
		Play.Level (1);
		// The instructions appear 4 seconds after the stay and are gone 5 seconds later.
		Play.Do ("stay Car1 StartingStop", "wait 3.9");
		Assert.False (Play.Shown ("InstructionPanel"));
		Play.Do ("wait 0.1");
		Assert.True (Play.Shown ("InstructionPanel"));
		Play.Do ("wait 5");
		Assert.False (Play.Shown ("InstructionPanel"));
		// Still at the starting stop: the instructions come once.
		Play.Do ("stay Car1 StartingStop", "wait 5");
		Assert.False (Play.Shown ("InstructionPanel"));
	}

	[Fact]
	public void CoinAddsSixAndGoes ()
	{
		Play.Level (1);
		PlayerPrefs.SetInt ("Coins", 10);
		Assert.Contains ("[sound] Coin1 plays", Play.Do ("enter Coin1 Car1"));
		// 10 stored plus the coin's 6; the coin itself is gone within 0.2 seconds.
		Assert.Equal (16, PlayerPrefs.GetInt ("Coins"));
		Assert.True (Play.Shown ("Coin1"));
		Play.Do ("wait 0.2");
		Assert.False (Play.Shown ("Coin1"));
	}

	[Fact]
	public void PauseAndResume ()
	{
		Play.Level (1);
		Assert.Contains ("[ad] interstitial shown", Play.Do ("click GameUI PauseFunc"));
		Assert.True (Play.Shown ("PausePanel"));
		Assert.True (Time.timeScale < 0.001f);
		Play.Do ("click GameUI Resume");
		Assert.False (Play.Shown ("PausePanel"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LeavingTheLevel ()
	{
		Play.Level (1);
		var manager = Manager;
		Play.Do ("click GameUI Restart");
		Assert.Equal ("PlayMode", SceneManager.GetActiveScene ().name);
		// Restart reloads the same scene, so the manager is a new instance.
		Assert.NotSame (manager, Manager);
		Play.Do ("click GameUI MainMenu");
		Assert.True (Play.Shown ("MainMenuPanel"));
		Play.Level (1);
		Play.Do ("click GameUI Next");
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
		// Next returns to the menu with the level selection open rather than the main menu panel.
		Assert.True (Play.Shown ("LevelSelection") && !Play.Shown ("MainMenuPanel"));
	}

	[Fact]
	public void GameOverShowsItsPanelAndAnAd ()
	{
		Play.Level (1);
		Assert.Contains ("[ad] interstitial shown", Play.Do ("click GameUI GameOverFunc"));
		Assert.True (Play.Shown ("GameOverPanel"));
		Assert.True (Time.timeScale < 0.001f);
	}

	[Fact]
	public void DashboardOffAndOn ()
	{
		Play.Level (1);
		Play.Do ("click GameUI DashboardOffForCameraPositionChange");
		Assert.False (Play.Shown ("Dashboard"));
		Play.Do ("click GameUI DashboardOnForCameraPositionChange");
		Assert.True (Play.Shown ("Dashboard"));
	}

	[Fact]
	public void HornPlays ()
	{
		Play.Level (1);
		Assert.Contains ("[sound] Horn plays", Play.Do ("click GameUI Horn"));
	}

	[Fact]
	public void RateUsOpensTheStorePage ()
	{
		Play.Level (1);
		Assert.Contains ("[url] https://play.google.com/store/apps/details?id=", Play.Do ("click GameUI RateUs"));
	}
}
