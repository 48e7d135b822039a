/*
 * Draws the game-over screen, scaled from a 1280x800 layout, whenever the static isOver flag is
 * true. Awake clears the flag on each scene load, and the creature script sets it. While the
 * screen shows, time is held at zero, and buttons load the main menu scene or reload the current
 * scene by index.
 */
using UnityEngine;

public class end : MonoBehaviour
{

	public float width = 1280f;	
	public Rect backimg;
	public GUIStyle backimg1;
	public static bool isOver;
	public GUIStyle restartBGR;
	public Rect restart;	
	public GUIStyle mainBGR;
	public Rect maintext;
	public bool ismain;

	public Rect panel;
	public GUIStyle panelBGR;
	public GUIStyle scor;
	public Rect scoreR;
	public GameObject ScoreGUI1;
	private bool toggleScore;

	private AdmobVNTIS_Interstitial interstitial;
	public bool addcheck;
	public float height = 800f;
	private int once;


	void Awake ()
	{
		isOver = false;
		ismain = false;
		toggleScore = false;
	}

	// Use this for initialization
	void Start ()
	{
		addcheck = true;
	}
	
	// Update is called once per frame
	void Update ()
	{

	
	}	
	
	void OnGUI ()
	{	
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		if (isOver == true) {

			Time.timeScale = 0f;


			GUI.Label (backimg, string.Empty, backimg1);
		

	
			GUI.Box (panel, string.Empty, panelBGR);

			if (GUI.Button (maintext, " ", mainBGR)) {
				Application.LoadLevel ("mainmenu");


			}
			if (GUI.Button (restart, string.Empty, restartBGR)) {

				Application.LoadLevel (Application.loadedLevel);

			}

			// addcheck, set true in Start, makes the interstitial show on the first GUI call of
			// the game-over screen only, not on every repaint.
			if (addcheck == true) {
				addcheck=false;
				interstitial = (AdmobVNTIS_Interstitial)GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent ("AdmobVNTIS_Interstitial");
				interstitial.showInterstitial ();	
			}




		}
			
		

	}
}
