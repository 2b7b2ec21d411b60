using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the game from typed commands, one a line, as the engine would: see README.md.
public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Start ()
	{
		Scenes.Register ();
		SceneManager.LoadScene ("MainMenu");
		Settle ();
	}

	public static void Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		var target = words.Length > 1 ? GameObject.Find (words [1]) : null;
		if (words [0] == "wait" && words.Length == 2) {
			for (int frames = (int)Math.Round (float.Parse (words [1]) * 10); frames > 0; frames--)
				SceneManager.Frame (0.1f);
		} else if (words [0] == "show") {
			Show ();
		} else if (target == null || words.Length < 3) {
			Console.WriteLine ("? " + line);
		} else if (words [0] == "click") {
			object argument = null;
			if (words.Length > 3)
				argument = int.TryParse (words [3], out var number) ? number : GameObject.Find (words [3]);
			// The sound toggle's tap flips it before its On Value Changed calls SoundToggle.
			if (words [2] == "SoundToggle")
				Scenes.soundToggle.isOn = !Scenes.soundToggle.isOn;
			target.SendMessage (words [2], argument);
		} else if ((words [0] == "enter" || words [0] == "stay") && GameObject.Find (words [2]) != null) {
			target.SendMessage (words [0] == "enter" ? "OnTriggerEnter" : "OnTriggerStay", GameObject.Find (words [2]).GetComponent<Collider> ());
		} else {
			Console.WriteLine ("? " + line);
		}
		Settle ();
	}

	// Two frames of no time, so that a tap or a scene load has taken effect and the new scene started.
	static void Settle ()
	{
		SceneManager.Frame (0);
		SceneManager.Frame (0);
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name + ":");
		foreach (var shown in Scenes.objects.Where (o => GameObject.Find (o.name) == o)) {
			var text = shown.GetComponent<Text> ();
			Console.WriteLine ("  " + shown.name + (text == null ? "" : ": " + text.text));
		}
		var stored = Scenes.prefs.Where (PlayerPrefs.HasKey).Select (key => key + "=" + (PlayerPrefs.GetString (key) != "" ? PlayerPrefs.GetString (key) : PlayerPrefs.GetInt (key).ToString ()));
		Console.WriteLine ("PlayerPrefs: " + string.Join (" ", stored));
	}
}
