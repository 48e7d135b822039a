using UnityEngine;

/// <summary>
/// Keeps one music object across scene loads. A copy in a reloaded scene destroys itself, so
/// playback carries on.
/// </summary>
public class MyUnitySingleton : MonoBehaviour
{
	private static MyUnitySingleton instance = null;

	public static MyUnitySingleton Instance {
				get{ return instance; }
		}

	void Awake ()
	{
		if (instance != null && instance != this) {
				// if I am not the instance, and the instance already exists, then I am a duplicate, self-destruct
				Destroy (this.gameObject);
				return;
		} else {
				// set the static instance to me
				instance = this;
		}

		// Mark this object as DontDestroyOnLoad()
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start ()
	{
		
		// Only starts when idle, so returning to a scene does not restart the track.
		if (!GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().Play ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
