// Stand-in for the game engine's frame loop, scene loading and static services (UnityEngine).
// The Player boots it with the build list and drives it frame by frame; so do the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 1f / 60;
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		public static string url;
		internal static string[] levels;
		internal static int pending = -1;
		static Action<string> build;
		static float now;
		static Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float> ();

		// Starts afresh, as a new run of the game does, and loads scene 0.
		public static void Boot (string[] levels, Action<string> build)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			destroys.Clear ();
			PlayerPrefs.values.Clear ();
			Engine.levels = levels;
			Engine.build = build;
			Time.timeScale = 1;
			Screen.width = 1280;
			Screen.height = 800;
			quit = false;
			url = null;
			Load (0);
		}

		// Update on every live behaviour (Start before its first), then OnGUI, then the destroys
		// that are due, then a pending level load.
		public static void Frame ()
		{
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live ()) {
				if (!b.started) {
					b.started = true;
					Call (b, "Start");
				}
				Call (b, "Update");
			}
			GUI.drawn.Clear ();
			foreach (MonoBehaviour b in Live ())
				Call (b, "OnGUI");
			foreach (KeyValuePair<GameObject, float> d in new List<KeyValuePair<GameObject, float>> (destroys))
				if (d.Value <= now)
					Remove (d.Key);
			if (pending >= 0)
				Load (pending);
			Input.click = null;
			Input.key = null;
			Input.fire = false;
		}

		// The earliest request wins; the time counts in game time.
		internal static void Destroy (GameObject o, float t)
		{
			float due;
			if (!destroys.TryGetValue (o, out due) || now + t < due)
				destroys [o] = now + t;
		}

		internal static void Awake (GameObject o)
		{
			foreach (Component c in o.components.ToArray ())
				if (c is MonoBehaviour b)
					Call (b, "Awake");
		}

		static void Remove (GameObject o)
		{
			o.destroyed = true;
			objects.Remove (o);
			destroys.Remove (o);
		}

		// All objects but the DontDestroyOnLoad ones go; the scene is built, then Awake runs on it.
		static void Load (int index)
		{
			pending = -1;
			foreach (GameObject o in objects.ToArray ())
				if (!o.keep)
					Remove (o);
			Application.loadedLevel = index;
			Application.loadedLevelName = levels [index];
			int first = objects.Count;
			build (levels [index]);
			foreach (GameObject o in objects.GetRange (first, objects.Count - first))
				Awake (o);
		}

		static List<MonoBehaviour> Live ()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour b && b.enabled)
						live.Add (b);
			return live;
		}

		static void Call (MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		// Loads at the end of the frame, by build index or by name.
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.pending = Array.IndexOf (Engine.levels, name);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Engine.url = url;
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime {
			get { return Engine.step * timeScale; }
		}
	}

	public enum KeyCode
	{
		Escape
	}

	// Set by the Player for one frame: a click in screen pixels, a key, the Fire1 button.
	public static class Input
	{
		public static Vector3? click;
		public static KeyCode? key;
		public static bool fire;

		public static bool GetKeyDown (KeyCode k)
		{
			return key == k;
		}

		public static bool GetButtonDown (string button)
		{
			return button == "Fire1" && fire;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public static class Resources
	{
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

		public static Object Load (string path, Type type)
		{
			GameObject prefab;
			prefabs.TryGetValue (path, out prefab);
			return prefab;
		}
	}
}
