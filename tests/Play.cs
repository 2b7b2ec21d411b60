using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is one per process: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scenes as a player would, from a fresh store.
static class Play
{
	public static void Menu ()
	{
		foreach (var key in Scenes.prefs)
			PlayerPrefs.SetInt (key, 0);
		PlayerPrefs.SetInt ("BussLevelCompleted", 1);
		foreach (var key in new[] { "Controls", "Bus1", "Bus2", "Bus3" })
			PlayerPrefs.SetString (key, "");
		CanvasPanelHandler.levelPanelOn = false;
		Program.Start ();
	}

	public static void Level (int level)
	{
		Menu ();
		Do ("click Canvas PlayLevel " + level, "wait 2");
	}

	// Runs the commands and returns what they printed.
	public static string Do (params string[] commands)
	{
		var printed = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (printed);
		try {
			foreach (var command in commands)
				Program.Run (command);
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	public static bool Shown (string name) => GameObject.Find (name) != null;

	public static T Get<T> (string name) where T : class => GameObject.Find (name).GetComponent<T> ();
}
