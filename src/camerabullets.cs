/*
 * Aims this object at a target: SetUp moves it to a random spot near the victim, View only changes
 * the target, and Update keeps facing the target while one is set.
 */
using UnityEngine;

public class camerabullets : MonoBehaviour
{
	
	public GameObject Target;//目标
	public Transform bullet;//子弹
	// Use this for initialization
	

	void SetUp (GameObject victim, Transform bullet, Vector3 hitpoint)
	{
		if (victim) {
			this.bullet = bullet;
			Target = victim;
			// The integer overload of Random.Range excludes its maximum, so the offset is -25 to
			// 24 on each horizontal axis and 2 to 4 up.
			transform.position = victim.transform.position + new Vector3 (Random.Range (-25, 25), Random.Range (2, 5), Random.Range (-25, 25));
			transform.LookAt (Target.transform.position);
		}
	}

	void View (GameObject victim, Transform bullet, Vector3 hitpoint)
	{
		if (victim) {
			Target = victim;
			transform.LookAt (Target.transform.position);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (Target) {
			transform.LookAt (Target.transform.position);
		}
	}
}
