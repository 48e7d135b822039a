/*
 * Counts down a per-level time limit chosen by build index and draws it rounded; at zero it sets
 * end.isOver and freezes Time.timeScale.
 */
using UnityEngine;

public class time : MonoBehaviour {

    public GUIStyle timeBGR;
    public Rect times;
    public bool ischecked;
    public float ttime;

    public float width = 1280.0f;
    public float height = 800.0f;

    void Start()
    {
        // Limits by build index run from 40 s for index 1 to 150 s for index 7; other indices keep
        // the serialized ttime.
        if (Application.loadedLevel == 1)
        {
            ttime = 40.0f;
        }
        if (Application.loadedLevel == 2)
        {
            ttime = 45.0f;
        }
        if (Application.loadedLevel == 3)
        {
            ttime = 60.0f;
        }
        if (Application.loadedLevel == 4)
        {
            ttime = 70.0f;
        }
        if (Application.loadedLevel == 5)
        {
            ttime = 90.0f;
        }
        if (Application.loadedLevel == 6)
        {
            ttime = 80.0f;
        }
        if (Application.loadedLevel == 7)
        {
            ttime = 150.0f;
        }
        ischecked = false;
    }
    void Update()
    {
        // Time.deltaTime is scaled, so the countdown halts while timeScale is 0; once ttime is at
        // or below 0, the else branch repeats every frame.
        if (ttime > 0)
        {
            ttime -= Time.deltaTime;
        }
        else
        {
            end.isOver = true;
            Time.timeScale = 0;
        }
    }
    void OnGUI()
    {
        float rx = Screen.width / width;
        float ry = Screen.height / height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
        // The Box and the Label share one Rect, so the label's text draws over the box's.
        GUI.Box(times, "Time ", timeBGR);
        // RoundToInt rounds to the nearest integer, so 0.4 s left already shows 0.
        GUI.Label(times, "Time: "+ Mathf.RoundToInt(ttime), timeBGR);
    }
    
}
