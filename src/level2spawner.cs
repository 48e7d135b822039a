/*
 * Loads three creature prefabs from Resources and, only when the active scene is named Level2,
 * places one copy of each at three named marker objects.
 */
using UnityEngine;

public class level2spawner : MonoBehaviour
{
	public GameObject stag1;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;

	public GameObject stag;
	public GameObject stag2;


	public float speed;
	public float distace;
	public bool isfired;

	// Use this for initialization
	void Start ()
	{
		// Field names differ from resource names: stag1 holds "Stag2" and stag2 holds "Stag";
		// Resources.Load returns null for a missing name.
		stag1 = (GameObject)Resources.Load ("Stag2", typeof(GameObject));	
		stag = (GameObject)Resources.Load ("Stag1", typeof(GameObject));
		stag2= (GameObject)Resources.Load ("Stag", typeof(GameObject));
		
		point1 = GameObject.Find ("point3");
		point2 = GameObject.Find ("point8");
		point3 = GameObject.Find ("point6");
		
		speed = 5;
		if (Application.loadedLevelName == "Level2") {

			Instantiate (stag1, point1.transform.position, Quaternion.identity);	
			Instantiate (stag, point2.transform.position, Quaternion.identity);

			Instantiate (stag2, point3.transform.position, Quaternion.identity);

		}


	}
}
