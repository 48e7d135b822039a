/*
 * Drives a stag each frame, with behaviour chosen by the loaded scene's build index (1 to 4) and
 * by the firstshoot state, which Awake sets to 0. In levels 1, 3 and 4 it idles while firstshoot
 * is 0. Level 2 makes it flee to point2 once FPSInputController.isshoot is set, and ends the game
 * when it arrives. Levels 3 and 4 make it charge and hurt the Player while firstshoot is 1. In its
 * death state it plays "death", schedules its own removal after 2.1 seconds and credits the Score
 * object once.
 */
using UnityEngine;
public class stag_AI : MonoBehaviour
{
	public float speed;
	public float gamescore;
	public bool togglegamescore;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;

	public float distance3;
	public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	public GameObject scorer;
	void Awake()
	{
		point1=GameObject.Find("point1");
		point2=GameObject.Find("point2");
		// point3 is bound to the object named "point5"; only levels 3 and 4 read it.
		point3=GameObject.Find("point5");
		player=GameObject.Find("Player");
		firstshoot=0;
		scorer=GameObject.Find("Score");
		// togglegamescore starts true so that the death branch adds the score exactly once.
		togglegamescore=true;
		// speed is in units per second: with Time.deltaTime at 0.02, each MoveTowards step covers
		// at most 0.08 units.
		speed=4f;
	}	
	void Update()
	{
		// Application.loadedLevel is the build index of the current scene; each index has its own
		// separate if block.
		if (Application.loadedLevel==1)
		{
			distance1 = Vector3.Distance(transform.position, point1.transform.position);
			distance2 = Vector3.Distance(transform.position, point2.transform.position);
			// Nothing in this class changes firstshoot after Awake sets it to 0.
			if (firstshoot==0)
			{		
				animation.Play ("idle1");
				
			}
			
			else if (firstshoot==1)
			{
				animation.Play ("death");
				// Update keeps running during the 2.1 seconds before removal, so this branch
				// repeats every frame; togglegamescore stops the score change from repeating.
				Destroy (gameObject,2.1f);
				if (togglegamescore)
				{
					// Each stag is worth 100 points and lowers Score.count by one.
					scorer.GetComponent<Score>().GameScore+=100;
					scorer.GetComponent<Score>().count-=1;
					togglegamescore=false;
				}
			}			

		}
		if (Application.loadedLevel==2)
		{
			distance1 = Vector3.Distance(transform.position, point1.transform.position);
			distance2 = Vector3.Distance(transform.position, point2.transform.position);
			if (firstshoot==0)
			{		
				// FPSInputController.isshoot is a static flag. While it is false the stag idles;
				// once it is true the stag runs toward point2 every frame.
				if (!FPSInputController.isshoot)
				{
					animation.Play ("idle1");
				}	
				
				if (FPSInputController.isshoot)
				{
					transform.LookAt(point2.transform.position);
					animation.Play ("run");
					transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
				}
				// Coming within 5 units of point2 removes the stag at once, with no score, and
				// sets end.isOver.
				if (distance2<5)
				{
					Destroy (gameObject);
					end.isOver=true;
				}
				
			}
			
			else if (firstshoot==1)
			{
				animation.Play ("death");
				Destroy (gameObject,2.1f);
				if (togglegamescore)
				{
					scorer.GetComponent<Score>().GameScore+=100;
					scorer.GetComponent<Score>().count-=1;
					togglegamescore=false;
				}
			}			
			
		}
		if (Application.loadedLevel==3)
		{
			distance1 = Vector3.Distance(transform.position, point1.transform.position);
			distance2 = Vector3.Distance(transform.position, point2.transform.position);
			distance3 = Vector3.Distance(transform.position, point3.transform.position);
			// distance4, the gap to the Player, selects the attack bands below.
			distance4 = Vector3.Distance(transform.position, player.transform.position);
			if (firstshoot==0)
			{		
				animation.Play ("idle1");
				
			}
			
			else if (firstshoot==1)
			{
				// The bands go by distance to the Player: at 10 or more the stag runs closer, from
				// 3 to 10 it closes in with hornAttack2, and at 3 or less it stops and attacks. At
				// exactly 10 or 3, both adjacent bands run in that frame.
				if (distance4>=10)
				{
					animation.Play ("run");
					transform.LookAt(player.transform.position);
					transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime );
				}	
				if (distance4<=10 && distance4>=3)
				{
					animation.Play ("hornAttack2");
					transform.LookAt(player.transform.position);
					transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime );
				}
				if (distance4<=3)
				{
					animation.Play ("hornAttack1");
					transform.LookAt(player.transform.position);
					// HealthDecrease is called every frame the stag stays within 3 units. The
					// Player is looked up by name again here instead of through the player field.
					GameObject.Find ("Player").GetComponent<HealthManager>().HealthDecrease();
				}
				
			}
			else if (firstshoot==2)
			{

				// In levels 3 and 4 death is state 2, because state 1 is the attack.
				animation.Play("death");
				Destroy (gameObject,2.1f);	
				if (togglegamescore)
				{
					scorer.GetComponent<Score>().GameScore+=100;
					scorer.GetComponent<Score>().count-=1;
					togglegamescore=false;
				}
			}			
			
		}
		// Level 4 repeats level 3 exactly.
		if (Application.loadedLevel==4)
		{
			distance1 = Vector3.Distance(transform.position, point1.transform.position);
			distance2 = Vector3.Distance(transform.position, point2.transform.position);
			distance3 = Vector3.Distance(transform.position, point3.transform.position);
			distance4 = Vector3.Distance(transform.position, player.transform.position);
			if (firstshoot==0)
			{		
				animation.Play ("idle1");
				
			}
			
			else if (firstshoot==1)
			{
				if (distance4>=10)
				{
					animation.Play ("run");
					transform.LookAt(player.transform.position);
					transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime );
				}	
				if (distance4<=10 && distance4>=3)
				{
					animation.Play ("hornAttack2");
					transform.LookAt(player.transform.position);
					transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime );
				}
				if (distance4<=3)
				{
					animation.Play ("hornAttack1");
					transform.LookAt(player.transform.position);
					GameObject.Find ("Player").GetComponent<HealthManager>().HealthDecrease();
				}
				
			}
			else if (firstshoot==2)
			{
				
				animation.Play("death");
				Destroy (gameObject,2.1f);		
				if (togglegamescore)
				{
					scorer.GetComponent<Score>().GameScore+=100;
					scorer.GetComponent<Score>().count-=1;
					togglegamescore=false;
				}
			}			
			
		}
	}
}
