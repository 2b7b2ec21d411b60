/*
 * Builds the game's two scenes in code: Register hands SceneManager one builder per scene name,
 * and Frame runs that builder when a pending load takes effect, after removing the old scene's
 * objects. Each builder clears objects, makes every object through Make and fills the game
 * scripts' public fields with their panels, buttons, levels and cars. Names follow fixed patterns
 * such as Bus2Buy or Level3Star2, because commands and tests reach objects only by name through
 * GameObject.Find.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The game's two scenes, built in code as the engine would load them: objects with the game's
// scripts on them and their public fields wired. Every name is one a player can type.
public static class Scenes
{
	/// <summary>
	/// The loaded scene's objects in creation order; Show lists only those Find returns, so
	/// inactive ones and later namesakes are skipped.
	/// </summary>
	public static readonly List<GameObject> objects = new List<GameObject> ();
	/// <summary>
	/// Program.Run flips this before sending a SoundToggle click; after the play scene loads, it
	/// still holds the removed menu's toggle.
	/// </summary>
	public static Toggle soundToggle;
	// The keys that the game stores.
	public static readonly string[] prefs = new[] { "Volume", "Controls", "Coins", "CarSelected", "Level", "BussLevelCompleted", "Bus1", "Bus2", "Bus3" }
		.Concat (Enumerable.Range (1, 26).Select (level => "LevelKey" + level)).ToArray ();
	// Each level's countdown in seconds, as LevelManager sets it.
	static readonly int[] levelSeconds = { 270, 240, 240, 230, 220, 200, 190, 210, 200, 220, 200, 190 };

	public static void Register ()
	{
		SceneManager.AddScene ("MainMenu", MainMenu);
		SceneManager.AddScene ("PlayMode", PlayMode);
	}

	/// <summary>
	/// A null parent leaves the object at the root and a null tag keeps Untagged; an inactive
	/// object, or one under an inactive parent, stays in the scene but Find skips it.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.tag = tag ?? made.tag;
		made.SetActive (active);
		objects.Add (made);
		return made;
	}

	static GameObject ResultImage (GameObject parent)
	{
		var image = Make ("ResultImage", parent);
		Make ("ResultText", image).AddComponent<Text> ();
		return image;
	}

	static GameObject Ads ()
	{
		var ads = Make ("Ads");
		ads.AddComponent<GoogleMobileAdsScript> ().interstitialAdID = "interstitial-ad-unit";
		return ads;
	}

	// The button that shows its first child when its control is chosen and its second otherwise.
	static GameObject ControlButton (string name, GameObject parent)
	{
		// GetChild(0) is the Chosen marker, which the menu tests read; it starts hidden and the
		// Unchosen one shown.
		var button = Make (name, parent);
		Make (name + "Chosen", button, false);
		Make (name + "Unchosen", button);
		return button;
	}

	static void MainMenu ()
	{
		objects.Clear ();
		var canvas = Make ("Canvas");
		var menu = canvas.AddComponent<CanvasPanelHandler> ();
		// Starts disabled because enabling an AudioSource is what plays it; the click-sound test
		// expects that line, then expects the source off again 0.8 seconds later.
		canvas.AddComponent<AudioSource> ().enabled = false;
		menu.rewardedAdID = "rewarded-ad-unit";
		menu.MainMenu = Make ("MainMenuPanel", canvas, false);
		// The scene's Play button opens the level selection by the editor's wiring, not by a script:
		// here the level selection stands open under the main menu panel.
		menu.LevelSelection = Make ("LevelSelection", canvas);
		menu.loadingPanel = Make ("LoadingPanel", canvas, false);
		menu.settingPanel = Make ("SettingsPanel", canvas, false);
		menu.RewarderPanel = Make ("RewardedPanel", canvas, false);
		menu.ResultImage = ResultImage (canvas);
		menu.timer = Make ("MenuTimer", canvas, false);
		menu.timer.AddComponent<Text> ();
		menu.timer.AddComponent<Timer> ();

		// The hidden settings panel keeps Find from reaching this object, so commands send
		// SoundToggle to Canvas and its handler instead.
		var toggle = Make ("SoundToggle", menu.settingPanel);
		soundToggle = menu.soundToggle = toggle.AddComponent<Toggle> ();
		toggle.AddComponent<Image> ();
		menu.toggleOn = new Sprite { name = "ToggleOn" };
		menu.toggleoff = new Sprite { name = "ToggleOff" };
		menu.arrowButton = ControlButton ("ArrowsButton", menu.settingPanel);
		menu.steeringButton = ControlButton ("SteeringButton", menu.settingPanel);
		menu.tiltButton = ControlButton ("TiltButton", menu.settingPanel);

		var garage = Make ("Garage", menu.MainMenu);
		for (int i = 1; i <= 3; i++) {
			var vehicle = Make ("Bus" + i, garage);
			var buy = Make ("Bus" + i + "Buy", vehicle);
			buy.AddComponent<Image> ();
			var unlock = buy.AddComponent<UnlockWeapons> ();
			unlock.weaponMoney = Make ("Bus" + i + "Price", buy);
			Make ("Bus" + i + "Coin", unlock.weaponMoney);
			// Prices come to 250, 500 and 750; the menu tests buy Bus2 from 600 coins, leaving
			// 100, and fail to buy Bus3 with 749.
			Make ("Bus" + i + "PriceText", unlock.weaponMoney).AddComponent<Text> ().text = (i * 250).ToString ();
			Make ("Bus" + i + "Lock", buy);
			unlock.select = Make ("Bus" + i + "Select", vehicle);
			unlock.select.AddComponent<Image> ().enabled = false;
		}

		for (int i = 1; i <= 12; i++) {
			var button = Make ("Level" + i, menu.LevelSelection);
			button.AddComponent<Button> ();
			button.AddComponent<LevelIconController> ().level = i;
			Make ("Level" + i + "Unlocked", button, false);
			Make ("Level" + i + "Locked", button);
		}
		var stars = Make ("Stars", menu.LevelSelection);
		// Three stars for each of 26 levels, matching LevelKey1 to LevelKey26: index i is star
		// i%3+1 of level i/3+1, so i = 4 is Level2Star2 and i = 77 is Level26Star3.
		stars.AddComponent<Stars> ().StarsArrays = Enumerable.Range (0, 78).Select (i => Make ("Level" + (i / 3 + 1) + "Star" + (i % 3 + 1), stars, false)).ToArray ();

		var load = menu.loadingPanel.AddComponent<loading> ();
		load.mySlider = Make ("LoadingSlider", menu.loadingPanel).AddComponent<Slider> ();
		load.loadSpeed = 0.5f;
		Ads ();
	}

	/// <summary>
	/// Builds a pick-up or end stop; its BoxCollider and its Marker and Arrow children are what the
	/// pick-up test expects to be switched off.
	/// </summary>
	static Stop_Script Stop (string name, GameObject level, bool active)
	{
		var stop = Make (name, level, active);
		stop.AddComponent<BoxCollider> ();
		Make (name + "Marker", stop);
		Make (name + "Arrow", stop);
		return stop.AddComponent<Stop_Script> ();
	}

	/// <summary>
	/// Six cars per group, top-level and active; the tests expect only the level's own group to be
	/// left showing.
	/// </summary>
	static GameObject[] Traffic (int group) => Enumerable.Range (1, 6).Select (i => Make ("Traffic" + group + "Car" + i)).ToArray ();

	static void PlayMode ()
	{
		objects.Clear ();
		Ads ();
		var camera = Make ("Camera");
		camera.AddComponent<RCC_Camera> ();

		var ui = Make ("GameUI");
		var game = ui.AddComponent<GameOverAndCompleteHandler> ();
		game.rewardedAdID = "rewarded-ad-unit";
		game.levelComplete = Make ("LevelCompletePanel", ui, false);
		game.gameOver = Make ("GameOverPanel", ui, false);
		game.pausePanel = Make ("PausePanel", ui, false);
		game.rewardedPanel = Make ("RewardedPanel", ui, false);
		game.dashboard = Make ("Dashboard", ui);
		game.horn = Make ("Horn", ui);
		game.horn.AddComponent<AudioSource> ();
		game.ResultImage = ResultImage (ui);
		var timerPanel = Make ("TimerPanel", ui, false);
		game.timer = Make ("Timer", timerPanel);
		game.timer.AddComponent<Text> ();
		game.timer.AddComponent<Timer> ();
		var clock = Make ("Clock", ui);
		var clockTimer = clock.AddComponent<Timer2> ();
		clockTimer.clock = clock.AddComponent<Image> ();
		clockTimer.clock.fillAmount = 0;
		// One rate per level, 1000 divided by its countdown: level 1 gets 1000/270 ≈ 3.704, and
		// the clock test expects a fill of 0.1 after 27 seconds, which is 27 × 3.704 / 1000.
		clockTimer.timerValue = levelSeconds.Select (seconds => 1000f / seconds).ToArray ();
		var instructions = Make ("InstructionPanel", ui, false);
		Make ("LevelComplete").AddComponent<LevelComplete> ();

		var manager = Make ("LevelManager").AddComponent<LevelManager> ();
		manager.mainCamera = camera.transform;
		manager.timer = timerPanel;
		manager.timerObj = game.timer;
		Make ("StartingStop", tag: "Starting Stop").AddComponent<BoxCollider> ();
		var drops = new GameObject[12];
		manager.Levels = new GameObject[12];
		manager.position = new Vector3[12];
		manager.rotation = new Vector3[12];
		for (int i = 1; i <= 12; i++) {
			var level = manager.Levels [i - 1] = Make ("Level" + i, active: false);
			// The end point starts hidden and is tied to its stop through endingPoint; the pick-up
			// test expects it to appear once the stop's wait is over.
			var endPoint = Stop ("EndPoint" + i, level, false);
			endPoint.endPoint = true;
			Stop ("Stop" + i, level, true).endingPoint = endPoint.gameObject;
			var coin = Make ("Coin" + i, level);
			coin.AddComponent<BoxCollider> ();
			// Disabled so that enabling it plays, which the coin test expects to see as a [sound]
			// Coin1 line.
			coin.AddComponent<AudioSource> ().enabled = false;
			coin.AddComponent<Coins> ();
			// Each level's start pose: level 3, for example, starts at (300, 0, 0) turned 90
			// degrees, and its Drop lies 500 further along z, facing 180.
			manager.position [i - 1] = new Vector3 (100 * i, 0, 0);
			manager.rotation [i - 1] = new Vector3 (0, 30 * i, 0);
			drops [i - 1] = Make ("Drop" + i, level);
			drops [i - 1].transform.position = new Vector3 (100 * i, 0, 500);
			drops [i - 1].transform.localEulerAngles = new Vector3 (0, 180, 0);
		}

		manager.car = new GameObject[3];
		for (int i = 1; i <= 3; i++) {
			// Inactive and tagged Vehicle; the tests expect level 1 to show Car1, level 3 Car3 and
			// level 5 Car2.
			var car = manager.car [i - 1] = Make ("Car" + i, active: false, tag: "Vehicle");
			car.AddComponent<Rigidbody> ();
			car.AddComponent<BoxCollider> ();
			var vehicle = car.AddComponent<VehicleScript> ();
			vehicle.positions = drops;
			vehicle.instructionPanel = instructions;
			vehicle.mainCamera = camera.transform;
			var luggage = Make ("Car" + i + "Luggage", car, false);
			for (int piece = 1; piece <= 4; piece++)
				Make ("Car" + i + "Luggage" + piece, luggage, false);
		}

		manager.WayPointContainer_1 = Make ("WayPoints1");
		manager.Traffic_1 = Traffic (1);
		manager.WayPointContainer_2 = Make ("WayPoints2");
		manager.Traffic_2 = Traffic (2);
		manager.WayPointContainer_3 = Make ("WayPoints3");
		manager.Traffic_3 = Traffic (3);
	}
}
