/*
 * Draws the scaled main menu on each GUI pass: a background and panel, a Start button that loads
 * the Level1 scene, a button that opens a store page in the browser, and a button that opens an
 * exit prompt. The prompt stays open across GUI passes through the ischecked field, until No
 * clears it or Yes quits.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
	public Rect backimg;
	public GUIStyle backimg1;
	public GUIStyle startBGR;
	public Rect starttext;	
	public GUIStyle moreBGR;
	public Rect moretext;
	public GUIStyle soundOn;
	public Rect soundtext;
	public GUIStyle yesBGR;
	public Rect yestext;	
	public GUIStyle noBGR;
	public Rect notext;
	public bool ischecked;

	public Rect sure;
	public GUIStyle suretext;

	public bool islevel;
	public Rect l1;
	public GUIStyle l1BGR;

	public Rect l2;
	public GUIStyle l2BGR;

	public Rect l3;
	public GUIStyle l3BGR;


	public Rect panel;
	public GUIStyle panelBGR;
	public Rect gunselect;
	public GUIStyle gunselects;

	public bool isback;

	public bool quiter;




	public float width = 1280f;
	public float height = 800f;
	void Awake ()
	{
		isback = false;
		ischecked = false;
		islevel = false;
		quiter = false;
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




		GUI.Label (backimg, string.Empty, backimg1);

		GUI.Box (panel, string.Empty, panelBGR);
		if (GUI.Button (starttext, string.Empty, startBGR)) {

			Application.LoadLevel ("Level1");
		}
		GUI.Box (gunselect, string.Empty, gunselects);

		
		
		if (GUI.Button (moretext, string.Empty, moreBGR)) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=JALTATO&hl=en");
			
		}



	



		
		// Despite its style and rect names, this button opens the exit prompt rather than changing
		// sound.
		if (GUI.Button (soundtext, string.Empty, soundOn)) {
			
			ischecked = true;
			quiter = true;
		}



		// Because ischecked persists between OnGUI calls, the prompt and its buttons are drawn on
		// every pass after the first click; Application.Quit has no effect in the editor.
		if (ischecked == true) {

			isback = false;
			quiter = false;

			GUI.Label (sure, "Do you want to exit???", suretext);	
			
			if (GUI.Button (yestext, string.Empty, yesBGR)) {
				
				Application.Quit ();
			}
			
			if (GUI.Button (notext, string.Empty, noBGR)) {
				
				ischecked = false;
				
			}
			
			
		}
		

		
		
		
		
	}
}
