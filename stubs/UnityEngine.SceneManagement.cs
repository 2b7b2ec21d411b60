// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement) and its player loop.
// AddScene and Frame are for the host alone (the example, which does the engine's part): the
// game's scripts call only LoadScene and GetActiveScene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static string loaded, pending;

		// Takes effect at the end of the frame.
		public static void LoadScene (string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene () => new Scene { name = loaded };

		// Host only: the code that builds a scene's objects when it is loaded.
		public static void AddScene (string sceneName, Action build)
		{
			builders [sceneName] = build;
		}

		// Host only: one frame of that many real seconds. Awake and Start for the scripts that
		// became active, Update, the Invokes that are due, then a pending scene load.
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Live ().Where (s => !s.started && s.enabled).ToList ()).Count > 0) {
				foreach (var script in fresh.Where (s => !s.awoken)) {
					script.awoken = true;
					script.Call ("Awake");
				}
				foreach (var script in fresh) {
					script.started = true;
					script.Call ("Start");
				}
			}
			foreach (var script in Live ())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
					script.Call ("Update");
			foreach (var due in MonoBehaviour.invokes.Where (i => i.due <= Time.now).OrderBy (i => i.due).ToList ()) {
				MonoBehaviour.invokes.Remove (due);
				if (!due.script.gameObject.destroyed)
					due.script.Call (due.method);
			}
			if (pending != null) {
				foreach (var gameObject in GameObject.scene.ToList ())
					gameObject.Remove ();
				loaded = pending;
				pending = null;
				builders [loaded] ();
			}
		}

		static List<MonoBehaviour> Live () => GameObject.scene.Where (g => g.activeInHierarchy).SelectMany (g => g.scripts).ToList ();
	}
}
