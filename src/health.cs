/*
 * Draws two fixed boxes, for the health background and a logo, on every GUI pass, scaling the
 * 1280x800 layout to the current screen; ischecked is not read while drawing.
 */
using UnityEngine;

public class health : MonoBehaviour
{
	private float height = 800f;
	private float width = 1280f;
	public GUIStyle healthBGtext;
	public Rect healthBGR;
	public GUIStyle logoBG;
	public Rect logoBGR;



	public bool ischecked;
	// Use this for initialization
	void Start ()
	{

		ischecked = false;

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

		GUI.Box (healthBGR, string.Empty, healthBGtext);
		GUI.Box (logoBGR, string.Empty, logoBG);

	}
}
