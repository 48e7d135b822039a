/*
 * Spawns the "Stag" prefab, loaded from Resources, at this object's position after random 3 to 8
 * second delays, at most till times.
 */
using UnityEngine;

public class StagSpawner : MonoBehaviour {

    public GameObject stag1;
    public float timer;
    public int till;

    void Start()
    {
        // The integer Random.Range excludes its max, so the delay is a whole number from 3 to 8.
        timer = Random.Range(3, 9);
        stag1 = (GameObject)Resources.Load("Stag", typeof(GameObject));

        if (Application.loadedLevelName == "Level4")
        {
            till = 18;
        }
        // Level4 is matched by name and build index 5 by number; other scenes keep the serialized
        // till, and a value of 0 means no spawns.
        if (Application.loadedLevel == 5)
        {
            till = 15;
        }
    }
	void Update () {
        if (till > 0)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                till--;
                Instantiate(stag1, transform.position, Quaternion.identity);
                timer = Random.Range(3, 9);
            }
        }
	}
}
