using UnityEngine;

public class MusicManager : MonoBehaviour
{
	public AudioClip sound;

	void Awake ()
	{
		// A missing key reads as 0, which keeps the current clip.
		if (PlayerPrefs.GetInt ("Music") == 1) {
			GameObject gMusic = GameObject.Find ("GameMusic");		
			gMusic.audio.clip = sound;
		}
	}
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
