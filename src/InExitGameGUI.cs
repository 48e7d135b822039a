/*
 * Shows a scaled quit-confirmation dialog above other GUI while the shared static flag isQuit is
 * set, and holds game time at zero meanwhile; Yes exits the application and No clears the flag, so
 * Update puts time back to normal.
 */
using UnityEngine;

public class InExitGameGUI : MonoBehaviour {

	private float native_width = 1280;
	private float native_height = 800;
	
	public GUIStyle Quit;
	public Rect QuitR;
	
	public GUIStyle yes;
	public Rect yesR;
	
	public GUIStyle no;
	public Rect noR;
	
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle Game01;
	public Rect Game01R;
	
	public GUIStyle Game02;
	public Rect Game02R;
	
	public static bool isQuit;
	private bool isMusic;
	void Start ()
	{
		isQuit = false;
		isMusic = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isQuit == true) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}
	
	void OnGUI ()
	{
		GUI.depth = -1200;
		// Both scales are float divisions against the 1280x800 layout, so a 1920x1080 screen gives
		// rx 1.5 and ry 1.35, and every Rect below is stretched by those factors.
		float rx = Screen.width / native_width;//屏幕实际宽度/游戏中所适须要的宽度
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if (isQuit == true) {
			Time.timeScale = 0;
			GUI.Box (BackgroundR, string.Empty, Background);
			GUI.Label (QuitR, "Do you really want to Quit the game?", Quit);
			if (GUI.Button (yesR, "Yes", yes)) {
				Application.Quit ();
			}
			if (GUI.Button (noR, "No", no)) {
				isQuit = false;
			}			
		}
		
	}
}
