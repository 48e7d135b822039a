// Stand-in for the game engine's objects and components (UnityEngine): only what src/ calls, plus
// what the Player and the tests drive it by. Not the engine; see Engine.cs for its frame loop.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object, or a component of one, compares equal to null and tests false.
		static bool Gone (Object o)
		{
			return (object)o == null || o.destroyed || o is Component c && c.gameObject.destroyed;
		}

		public static implicit operator bool (Object o)
		{
			return !Gone (o);
		}

		public static bool operator == (Object a, Object b)
		{
			return (object)a == (object)b || Gone (a) && Gone (b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.Destroy ((GameObject)obj, t);
		}

		// Copies the prefab's components with their field values, and runs Awake at once.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			foreach (Component c in prefab.components) {
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			Engine.Awake (copy);
			return copy;
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			((GameObject)obj).keep = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool keep;
		public Transform transform;

		// A new object is live in the current scene.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Animation animation {
			get { return GetComponent<Animation> (); }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);

		public void LookAt (Vector3 target)
		{
			Vector3 to = target - position;
			if (to.magnitude > 0)
				forward = to * (1 / to.magnitude);
		}
	}

	// Plays nothing: it keeps the name of the clip last played, which the Player shows.
	public class Animation : Component
	{
		public string playing = "";

		public void Play (string animation)
		{
			playing = animation;
		}
	}

	public class AudioClip : Object
	{
	}

	// Makes no sound: it keeps its clip and whether it plays.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	// What Physics.Raycast hits: a sphere round the object's position.
	public class SphereCollider : Component
	{
		public float radius = 1f;
	}
}
