/*
 * Drives a stag variant each frame, with behaviour chosen by the loaded scene's build index (1 to
 * 5) and by the firstshoot1 state, which Awake sets to 0. In levels 1 to 3 it patrols between
 * point1 and point3, using movetoward to track which leg it is on. In levels 1 and 2, once
 * FPSInputController.isshoot is set, it breaks off toward point2 and ends the game if it gets
 * within 3 units. Level 3 chases the Player in state 1, while levels 4 and 5 simply run to point2
 * and vanish. Its death state plays "death", schedules removal after 2.1 seconds and credits Score
 * once.
 */
using UnityEngine;
public class stag_AI_L1 : MonoBehaviour
{
		public float speed;
		public float runspeed;
		public GameObject point1;
		public GameObject point2;
		public GameObject point3;
		public GameObject player;
		public float distance1;
		public bool togglegamescore;
		/// <summary>
		/// Patrol leg: 1 heads for point1 and 2 heads for point3. The value 0, set when fleeing,
		/// matches neither leg.
		/// </summary>
		public int movetoward;
		public float distance2;
		public float distance3;
		public float distance4;
		public float firstshoot1;
		public GameObject scorer;
		void Awake()
		{
				point1 = GameObject.Find ("point1");
				point2 = GameObject.Find ("point2");
				point3 = GameObject.Find ("point3");
				player = GameObject.Find ("Player");
				scorer = GameObject.Find ("Score");
				firstshoot1 = 0;
				speed = 4f;
				// runspeed (2) is half of speed (4), and only level 3's walk leg toward point1
				// uses it. With Time.deltaTime at 0.02, that is 0.04 units a frame against 0.08.
				runspeed = 2f;	
				togglegamescore = true;
				// Starting on leg 1 sends the stag toward point1 first.
				movetoward = 1;
		}	
		void Update ()
		{
				if (Application.loadedLevel == 1) {
						distance1 = Vector3.Distance (transform.position, point1.transform.position);	
						distance2 = Vector3.Distance (transform.position, point2.transform.position);
						distance3 = Vector3.Distance (transform.position, point3.transform.position);
						// Legs switch within 5 units of an end point: near point1 the stag heads
						// for point3, and near point3 it heads for point1. Both checks run before
						// moving, so a new leg takes effect in the same frame.
						if (distance1 < 5) {
								movetoward = 2;
						}
						if (distance3 < 5) {

								movetoward = 1;
						}

						// Nothing in this class changes firstshoot1 after Awake sets it to 0.
						if (firstshoot1 == 0) { 
								if (movetoward == 1) {
										animation.Play ("run");
										transform.LookAt (point1.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
								}
								if (movetoward == 2) {
										animation.Play ("run");
										transform.LookAt (point3.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
								}
				// This block runs after the patrol step, so on the first frame isshoot reads true
				// the stag moves once along its leg and once toward point2. Setting movetoward to
				// 0 keeps the patrol branches idle on later frames, unless the stag comes within 5
				// units of point1 or point3 again.
				if (FPSInputController.isshoot) {

										transform.LookAt (point2.transform.position);
										animation.Play ("run");
					movetoward=0;
										transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);

								}
								// Within 3 units of point2 the stag is removed at once, with no
								// score, and end.isOver is set.
								if (distance2 <= 3) {

										animation.Play ("death");
										Destroy (gameObject);
										end.isOver = true;
								}

						} else if (firstshoot1 == 1) {

								// The death branch repeats every frame during the 2.1 second
								// delay; togglegamescore limits the 100 points and the count
								// decrement to the first frame.
								Destroy (gameObject, 2.1f);
								animation.Play ("death");
								if (togglegamescore) {
										scorer.GetComponent<Score> ().GameScore += 100;
										scorer.GetComponent<Score> ().count -= 1;
										togglegamescore = false;
								}
						}
		
				}
				// Level 2 repeats level 1.
				if (Application.loadedLevel == 2) {
						distance1 = Vector3.Distance (transform.position, point1.transform.position);	
						distance2 = Vector3.Distance (transform.position, point2.transform.position);
						distance3 = Vector3.Distance (transform.position, point3.transform.position);
						if (distance1 < 5) {
								movetoward = 2;
						}
						if (distance3 < 5) {

								movetoward = 1;
						}
						
						if (firstshoot1 == 0) {	
								if (movetoward == 1) {
										animation.Play ("run");
										transform.LookAt (point1.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
								}
								if (movetoward == 2) {
										animation.Play ("run");
										transform.LookAt (point3.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
								}
				if (FPSInputController.isshoot) {
										transform.LookAt (point2.transform.position);
										animation.Play ("run");
					movetoward=0;
										transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
										
								}
								if (distance2 <= 3) {
										animation.Play ("death");
										Destroy (gameObject);
										end.isOver = true;
								}
								
						} else if (firstshoot1 == 1) {
								animation.Play ("death");
								Destroy (gameObject, 2.1f);
								if (togglegamescore) {
										scorer.GetComponent<Score> ().GameScore += 100;
										scorer.GetComponent<Score> ().count -= 1;
										togglegamescore = false;
								}
						}
				}
				if (Application.loadedLevel == 3) {
						distance1 = Vector3.Distance (transform.position, point1.transform.position);	
						distance2 = Vector3.Distance (transform.position, point2.transform.position);
						distance3 = Vector3.Distance (transform.position, point3.transform.position);
						distance4 = Vector3.Distance (transform.position, player.transform.position);
						if (distance1 < 5) {
								movetoward = 2;
						}
						if (distance3 < 5) {
								movetoward = 1;
						}
						// Level 3 has no isshoot escape: state 0 only patrols, walking to point1
						// at runspeed and running to point3 at speed.
						if (firstshoot1 == 0) {	
								if (movetoward == 1) {
										animation.Play ("walk");
										transform.LookAt (point1.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, runspeed * Time.deltaTime);
								}
								if (movetoward == 2) {
										animation.Play ("run");
										transform.LookAt (point3.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
								}
				
						} else if (firstshoot1 == 1) {
								// State 1 chases the Player at speed without attacking; in this
								// level, death is state 2.
								animation.Play ("run");
								transform.LookAt (player.transform.position);
								transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
						} else if (firstshoot1 == 2) {
								animation.Play ("death");
								Destroy (gameObject, 2.1f);
								if (togglegamescore) {
										scorer.GetComponent<Score> ().GameScore += 100;
										scorer.GetComponent<Score> ().count -= 1;
										togglegamescore = false;	
								}
						}
				}
				if (Application.loadedLevel == 4) {
						distance1 = Vector3.Distance (transform.position, point1.transform.position);	
						distance2 = Vector3.Distance (transform.position, point2.transform.position);
						distance3 = Vector3.Distance (transform.position, point3.transform.position);
						distance4 = Vector3.Distance (transform.position, player.transform.position);
						
						
						// Levels 4 and 5 ignore the patrol points. The stag runs to point2, and
						// once within 5 units it is removed with no score and without setting
						// end.isOver. At exactly 5 units it both moves and is removed in the same
						// frame.
						if (firstshoot1 == 0) {
								if (distance2 >= 5) {									
										animation.Play ("run");
										transform.LookAt (point2.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
								}
								if (distance2 <= 5) {
										Destroy (gameObject);		
								}
								
						} else if (firstshoot1 == 1) {
								animation.Play ("death");
								Destroy (gameObject, 2.1f);	
								if (togglegamescore) {
										scorer.GetComponent<Score> ().GameScore += 100;
										scorer.GetComponent<Score> ().count -= 1;
										togglegamescore = false;
								}
						}
				}

				// Level 5 repeats level 4.
				if (Application.loadedLevel == 5) {
						distance1 = Vector3.Distance (transform.position, point1.transform.position);	
						distance2 = Vector3.Distance (transform.position, point2.transform.position);
						distance3 = Vector3.Distance (transform.position, point3.transform.position);
						distance4 = Vector3.Distance (transform.position, player.transform.position);
			
			
						if (firstshoot1 == 0) {
								if (distance2 >= 5) {									
										animation.Play ("run");
										transform.LookAt (point2.transform.position);
										transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
								}
								if (distance2 <= 5) {
										Destroy (gameObject);		
								}
				
						} else if (firstshoot1 == 1) {
								animation.Play ("death");
								Destroy (gameObject, 2.1f);	
								if (togglegamescore) {
										scorer.GetComponent<Score> ().GameScore += 100;
										scorer.GetComponent<Score> ().count -= 1;
										togglegamescore = false;
								}
						}
				}
		}
}
