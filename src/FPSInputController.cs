using UnityEngine;

/// <summary>
/// Player input. Fire1 shoots along the player's view, and the deer hit goes one step on. isshoot
/// is static, so every deer sees that a shot was fired, and Awake clears it when a level loads.
/// </summary>
public class FPSInputController : MonoBehaviour
{
	public static bool isshoot;

	void Awake ()
	{
		isshoot = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButtonDown ("Fire1")) {
			isshoot = true;
			RaycastHit hit;
			if (Physics.Raycast (transform.position, transform.forward, out hit)) {
				if (hit.transform.GetComponent<stag_AI> ()) {
					hit.transform.GetComponent<stag_AI> ().firstshoot += 1;
				}
				if (hit.transform.GetComponent<Stag_AIL2> ()) {
					hit.transform.GetComponent<Stag_AIL2> ().firstshoot += 1;
				}
				if (hit.transform.GetComponent<stag_AI_L1> ()) {
					hit.transform.GetComponent<stag_AI_L1> ().firstshoot1 += 1;
				}
			}
		}
	}
}
