/*
 * Loads three creature prefabs from Resources, finds seven named marker objects, and in Start
 * places creatures by the active scene name: two for Level1, five for Level3 and three each for
 * Level4 and Level5. Other scene names spawn nothing, and the class does no work after Start.
 */
using UnityEngine;

public class spawner1 : MonoBehaviour
{
	public GameObject stag1;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;

	public GameObject point4;
	public GameObject point5;

	public GameObject point6;
	public GameObject point7;
	public GameObject stag;
	public GameObject stag2;





	public float speed;
	public float distace;
	public float timer;
	public int till;


	public bool isfired;


	// Use this for initialization
	void Start ()
	{
		// Here stag1 is "Stag" and stag2 is "Stag2", the reverse of level2spawner, so the same
		// field name means a different prefab in the two spawners.
		stag1 = (GameObject)Resources.Load ("Stag", typeof(GameObject));	
		stag = (GameObject)Resources.Load ("Stag1", typeof(GameObject));
		stag2= (GameObject)Resources.Load ("Stag2", typeof(GameObject));
		
		point1 = GameObject.Find ("point10");
		point2 = GameObject.Find ("point13");
		point3 = GameObject.Find ("point3");
		point4 = GameObject.Find ("point8");
		point5 = GameObject.Find ("point7");
		point6 = GameObject.Find ("point6");
		point7 = GameObject.Find ("point4");
		// The integer overload of Random.Range excludes its upper bound, so timer gets a whole
		// number from 3 to 8, stored as a float.
		timer=Random.Range(3,9);
		speed = 5;
		if (Application.loadedLevelName == "Level1") {

			// Level1 spawns both creatures at this spawner's own position rather than at a marker.
			Instantiate (stag1, transform.position, Quaternion.identity);	
			Instantiate (stag, transform.position, Quaternion.identity);
		}

		if (Application.loadedLevelName == "Level3") {

			Instantiate (stag1, point2.transform.position, Quaternion.identity);	
			Instantiate (stag, point3.transform.position, Quaternion.identity);
			Instantiate (stag2, point4.transform.position, Quaternion.identity);

			Instantiate (stag1, point6.transform.position, Quaternion.identity);	
			Instantiate (stag, point1.transform.position, Quaternion.identity);


		}

		if (Application.loadedLevelName == "Level4") {

			// Level4 and Level5 both place three "Stag2" copies, at the markers named point4,
			// point8 and point10.
			Instantiate (stag2, point7.transform.position, Quaternion.identity);	
			Instantiate (stag2, point4.transform.position, Quaternion.identity);
			Instantiate (stag2, point1.transform.position, Quaternion.identity);

			
			
			
		}

		if (Application.loadedLevelName == "Level5") {

			Instantiate (stag2, point7.transform.position, Quaternion.identity);	
			Instantiate (stag2, point4.transform.position, Quaternion.identity);
			Instantiate (stag2, point1.transform.position, Quaternion.identity);
			
			
			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		
	}
}
