// Stand-in for the Unity engine's core (UnityEngine): objects in a hierarchy, components, the scripts'
// life cycle (Awake, Start, Update, Invoke and OnDestroy, called by reflection as the engine does), PlayerPrefs,
// Time and the few services the game's scripts call. No physics, no rendering: what a person would
// see or hear off-screen prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			(obj as GameObject)?.Remove ();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		bool active = true;
		internal bool destroyed;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour> ();

		public void SetActive (bool value)
		{
			Exists ();
			active = value;
		}

		public T GetComponent<T> () where T : class
		{
			Exists ();
			return components.OfType<T> ().FirstOrDefault ();
		}

		// As in the engine, a destroyed object can no longer be used.
		void Exists ()
		{
			if (destroyed)
				throw new MissingReferenceException ("The GameObject " + name + " has been destroyed but you are still trying to access it.");
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Itself first, then its active children, depth first.
		public T GetComponentInChildren<T> () where T : class
		{
			var found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.childCount; i++) {
				var child = transform.GetChild (i).gameObject;
				if (child.activeSelf)
					found = child.GetComponentInChildren<T> ();
			}
			return found;
		}

		public static GameObject FindGameObjectWithTag (string tag) => scene.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);

		public static GameObject Find (string name) => scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

		public void SendMessage (string methodName, object value)
		{
			foreach (var script in scripts.ToList ())
				script.Call (methodName, value);
		}

		// OnDestroy for the scripts that woke, then gone.
		internal void Remove ()
		{
			foreach (var script in scripts.Where (s => s.awoken).ToList ())
				script.Call ("OnDestroy");
			destroyed = true;
			scene.Remove (this);
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild (i).gameObject.Remove ();
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException (string message) : base (message)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();

		public T GetComponentInChildren<T> () where T : class => gameObject.GetComponentInChildren<T> ();
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public virtual bool enabled {
			get => isEnabled;
			set => isEnabled = value;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			invokes.Add ((this, methodName, Time.now + time));
		}

		// Calls the script's own method of that name, private ones too, with the value where it takes one.
		internal void Call (string methodName, object value = null)
		{
			var method = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault (m => m.Name == methodName);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localEulerAngles;

		public Quaternion rotation {
			get => new Quaternion { eulerAngles = localEulerAngles };
			set => localEulerAngles = value.eulerAngles;
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild (int index) => children [index];
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// No rotation maths here: a rotation is kept as its Euler angles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	// Nothing is drawn here: a colour is only made, never read.
	public struct Color32
	{
		public Color32 (byte r, byte g, byte b, byte a)
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioSource : Behaviour
	{
		// An audio source that is switched on plays on awake.
		public override bool enabled {
			get => base.enabled;
			set {
				if (value && !base.enabled)
					Play ();
				base.enabled = value;
			}
		}

		public void Play ()
		{
			Console.WriteLine ("[sound] " + gameObject.name + " plays");
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("[url] " + url);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => prefs.TryGetValue (key, out var value) && value is int stored ? stored : defaultValue;

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "") => prefs.TryGetValue (key, out var value) && value is string stored ? stored : defaultValue;

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static bool HasKey (string key) => prefs.ContainsKey (key);
	}
}
