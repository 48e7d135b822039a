/*
 * Drives one creature's behaviour each frame, choosing a script by the loaded scene index 1 to 5
 * and by the phase held in firstshoot. In scenes 1 and 2 it idles until FPSInputController.isshoot
 * turns true. It then runs toward the point2 marker, and within 5 units of it destroys itself and
 * raises end.isOver, which opens the game-over screen. In scenes 3 to 5 it chases the player and
 * attacks at close range. In every scene the death phase adds score once, through the Score
 * component on the object named "Score".
 */
using UnityEngine;

public class Stag_AIL2 : MonoBehaviour
{
	/// <summary>
	/// Units per second for MoveTowards; Awake sets it to 4 over any Inspector value, so at 60
	/// frames per second one step is about 0.067 units.
	/// </summary>
	public float speed;
	public float gamescore;
	/// <summary>
	/// Latch that lets a death branch add score only once; it stays false afterwards, while the
	/// death branch keeps running each frame.
	/// </summary>
	public bool togglegamescore;
	public GameObject point1;
	public GameObject point2;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float distance4;
	/// <summary>
	/// Phase code: 0 means alive and waiting. In scenes 1 and 2, 1 means dead. In scenes 3 to 5, 1
	/// means chasing and 2 means dead. This class only reads it after Awake.
	/// </summary>
	public float firstshoot;
	public GameObject scorer;

// Use this for initialization
	void Awake ()
	{
		// Objects are looked up by name once; if a name is missing the field is null, and the
		// first Update that reads its position throws.
		point1 = GameObject.Find ("point8");
		point2 = GameObject.Find ("point2");
		player = GameObject.Find ("Player");
		firstshoot = 0;
		scorer = GameObject.Find ("Score");
		togglegamescore = true;
		speed = 4;
	}

// Update is called once per frame
	void Update ()
	{
		if (Application.loadedLevel == 1) {

			distance1 = Vector3.Distance (transform.position, point1.transform.position);
			distance2 = Vector3.Distance (transform.position, point2.transform.position);

			if (firstshoot == 0) {
				
				if (FPSInputController.isshoot == false) {
					animation.Play ("idle1");
				}
               
				// Each step is speed times deltaTime; when another screen sets Time.timeScale to
				// 0, deltaTime becomes 0 and the creature stops moving.
				if (FPSInputController.isshoot == true) {
					transform.LookAt (point2.transform.position);
					animation.Play ("run");

					transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
				}

				// Getting within 5 units of point2 removes the creature at the end of the frame
				// and sets the shared end.isOver flag that shows the game-over screen.
				if (distance2 < 5) {
					Destroy (gameObject);
					end.isOver = true;
				}


			} else if (firstshoot == 1) { 
				// In scene 1 the dead creature is not destroyed, so this branch runs every frame;
				// the latch below keeps the score from growing more than once.
				animation.Play ("death");

				if (togglegamescore == true) {
					scorer.GetComponent<Score> ().GameScore += 100;
					scorer.GetComponent<Score> ().count -= 1;
					togglegamescore = false;
				}

			}

		
		
		}

		if (Application.loadedLevel == 2) {

			distance1 = Vector3.Distance (transform.position, point1.transform.position);
			distance2 = Vector3.Distance (transform.position, point2.transform.position);

			if (firstshoot == 0) {
				
				if (FPSInputController.isshoot == false) {
					animation.Play ("idle1");
				}

				if (FPSInputController.isshoot == true) {
					transform.LookAt (point2.transform.position);
					animation.Play ("run");

					transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
				}

				if (distance2 < 5) {
					Destroy (gameObject);
					end.isOver = true;
				}
				
				
			} else if (firstshoot == 1) {

				// In scene 2 the dead creature is removed 2.1 seconds later, which leaves time for
				// the death clip to play.
				Destroy (gameObject, 2.1f);
				animation.Play ("death");

				if (togglegamescore == true) {
					scorer.GetComponent<Score> ().GameScore += 100;
					scorer.GetComponent<Score> ().count -= 1;
					togglegamescore = false;
				}
	
			}


			
		}

		if (Application.loadedLevel == 3) {

			distance1 = Vector3.Distance (transform.position, point1.transform.position);
			distance2 = Vector3.Distance (transform.position, point2.transform.position);
			distance4 = Vector3.Distance (transform.position, player.transform.position);
			

			if (firstshoot == 0) {
                animation.Play("idle1");


			} else if (firstshoot == 1) {
				// Distance bands: at 10 or more it runs toward the player, from 3 to 10 it plays
				// hornAttack2 while still closing in, and at 3 or less it stops and attacks. The
				// checks are separate ifs, so at exactly 10 or exactly 3 two bands run in one
				// frame and the later Play call sets the clip; at exactly 10 it also moves twice.
				if (distance4 >= 10) {
					animation.Play ("run");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}



				if (distance4 <= 10 && distance4 >= 3) {
					animation.Play ("hornAttack2");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}
				
				if (distance4 <= 3) {
					animation.Play ("hornAttack1");
					transform.LookAt (player.transform.position);
					// HealthDecrease is called on every frame the player stays within 3 units, and
					// the player is looked up by name on each such frame.
					GameObject.Find ("Player").GetComponent<HealthManager> ().HealthDecrease ();
				}
			} else if (firstshoot == 2) {
				// In scene 3 phase 2 is death: the clip plays, removal is set for 2.1 seconds
				// later, and the latch allows one award.
				animation.Play ("death");
				Destroy (gameObject, 2.1f);

				if (togglegamescore == true) {

					scorer.GetComponent<Score> ().GameScore += 100;
					scorer.GetComponent<Score> ().count -= 1;
					togglegamescore = false;

				}

			}
			

			
			
		}

		// Scene 4 repeats the scene 3 rules.
		if (Application.loadedLevel == 4) {

			distance1 = Vector3.Distance (transform.position, point1.transform.position);
			distance2 = Vector3.Distance (transform.position, point2.transform.position);
			distance4 = Vector3.Distance (transform.position, player.transform.position);
			

			if (firstshoot == 0) {
                animation.Play("idle1");


			} else if (firstshoot == 1) {
				if (distance4 >= 10) {
					animation.Play ("run");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}



				if (distance4 <= 10 && distance4 >= 3) {
					animation.Play ("hornAttack2");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}

				if (distance4 <= 3) {
					animation.Play ("hornAttack1");
					transform.LookAt (player.transform.position);
					GameObject.Find ("Player").GetComponent<HealthManager> ().HealthDecrease ();
				}
			} else if (firstshoot == 2) {
				animation.Play ("death");
				Destroy (gameObject, 2.1f);
				if (togglegamescore == true) {
					scorer.GetComponent<Score> ().GameScore += 100;
					scorer.GetComponent<Score> ().count -= 1;
					togglegamescore = false;
				}

			}

		}

		if (Application.loadedLevel == 5) {

			distance1 = Vector3.Distance (transform.position, point1.transform.position);
			distance2 = Vector3.Distance (transform.position, point2.transform.position);
			distance4 = Vector3.Distance (transform.position, player.transform.position);
			

			// Scene 5 starts chasing as soon as the shot signal is seen, even in phase 0, and
			// otherwise follows the phase 1 and 2 rules of scenes 3 and 4.
			if (FPSInputController.isshoot == true && firstshoot == 0) {

				if (distance4 >= 10) {
					animation.Play ("run");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}

				if (distance4 <= 10 && distance4 >= 3) {
					animation.Play ("hornAttack2");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}
				
				if (distance4 <= 3) {
					animation.Play ("hornAttack1");
					transform.LookAt (player.transform.position);
					GameObject.Find ("Player").GetComponent<HealthManager> ().HealthDecrease ();
				}

			}
		

			// Idle plays only when the creature is in phase 0 and no shot has been signalled; with
			// isshoot true, the block above has already chosen the clip.
			if (firstshoot == 0 && FPSInputController.isshoot == false) {
                animation.Play("idle1");

            } else if (firstshoot == 1) {
				if (distance4 >= 10) {
					animation.Play ("run");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}

				if (distance4 <= 10 && distance4 >= 3) {
					animation.Play ("hornAttack2");
					transform.LookAt (player.transform.position);
					transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
				}
				
				if (distance4 <= 3) {
					animation.Play ("hornAttack1");
					transform.LookAt (player.transform.position);
					GameObject.Find ("Player").GetComponent<HealthManager> ().HealthDecrease ();
				}
			} else if (firstshoot == 2) {
				animation.Play ("death");
				Destroy (gameObject, 2.1f);
				if (togglegamescore == true) {
					scorer.GetComponent<Score> ().GameScore += 100;
					scorer.GetComponent<Score> ().count -= 1;
					togglegamescore = false;
				}

			}
			
			
		}

	}
}
