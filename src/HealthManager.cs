using UnityEngine;

/// <summary>
/// The player's health. Each HealthDecrease from a deer in reach lowers it, and at zero the game
/// is over.
/// </summary>
public class HealthManager : MonoBehaviour
{
	public float health;

	void Awake ()
	{
		health = 100;
	}

	public void HealthDecrease ()
	{
		health -= 1;
		if (health <= 0) {
			end.isOver = true;
		}
	}
}
