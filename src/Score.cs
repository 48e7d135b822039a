/*
 * Draws the in-game IMGUI overlay and runs the level's pause, completion and exit-confirmation
 * flow. All Rect fields are laid out in a 1280x800 reference space that OnGUI scales to the
 * screen. Start resets every flag and picks the stag total by build index. Update and OnGUI share
 * ischecked and Time.timeScale: Escape in Update freezes time, and OnGUI then shows the exit
 * dialog. OnGUI reads GameScore against a per-level threshold to open the completion panel;
 * nothing in this class raises GameScore.
 */
using UnityEngine;

public class Score : MonoBehaviour {
    public GUIStyle scor;
    public Rect scoreR;
    public int GameScore;

    public GUIStyle pauseBGR;
    public Rect pause;
    public bool ispaused;

    public GUIStyle resumeBGR;
    public Rect resume;

    public GUIStyle restartBGR;
    public Rect restart;

    public GUIStyle menuBGR;
    public Rect menu;

    public Rect comp;
    public GUIStyle compBGR;

    public bool compe;
    public bool isreume;
    public bool isrestart;
    public bool ismenu;
    public Rect pscor;
    public GUIStyle pscoreBGR;
    public GUIStyle mainBGR;
    public Rect maintext;
    public GUIStyle nextBGR;
    public Rect next;

    public bool isnext;

    public bool ismain;
    public GUIStyle yesBGR;
    public Rect yestext;
    public GUIStyle noBGR;
    public Rect notext;

    public bool ischecked;

    public Rect sure;
    public GUIStyle suretext;

    public bool yespressed;
    public bool nopressed;

    public int count;
    public GUIStyle countBGR;
    public Rect counter;

    public int count1;
    public GUIStyle countBGR1;
    public Rect counter1;

    public int count2;
    public GUIStyle countBGR2;
    public Rect counter2;

    public GUIStyle panelBGR;
    public Rect panel;

    public int count3;
    public GUIStyle countBGR3;
    public Rect counter3;

    public int count4;
    public GUIStyle countBGR4;
    public Rect counter4;

    public GUIStyle Gamebgr;
    public Rect gamepanel;
    public Rect leveldiscription;
    public GUIStyle leveldes;
    public bool level;

    public Rect okbutton;
    public GUIStyle okbuttons;

    private int once;

    private AdmobVNTIS_Interstitial interstitial;

    private bool addCheck;

    /// <summary>
    /// Reference resolution for every Rect; on a 1920x1080 screen OnGUI scales by rx = 1.5 and ry =
    /// 1.35.
    /// </summary>
    public float width = 1280.0f;
    public float height = 800.0f;

    void Awake()
    {
    }

	// Use this for initialization
	void Start () {
        // Time.timeScale is static and survives scene loads, so a level entered after a pause or a
        // completion would stay frozen without the reset to 1 here.
        addCheck = true;
        count = 0;
        count1 = 0;
        count2 = 0;
        count3 = 0;
        count4 = 0;
        level = false;
        GameScore = 0;
        compe = false;
        ismenu = false;
        nopressed = false;
        yespressed = false;
        isreume = false;
        Time.timeScale = 1;
        ischecked = false;
        ismain = false;
        isnext = false;
        isrestart = false;
        ispaused = false;
        // Stags per level by build index (1→2, 2→3, 3→5, 4→8, 5→9), matching the denominators in
        // the OnGUI labels; any other index leaves count at 0.
        if (Application.loadedLevel == 1)
        {
            count = 2;
        }
        if (Application.loadedLevel == 2)
        {
            count = 3;
        }
        if (Application.loadedLevel == 3)
        {
            count = 5;
        }
        if (Application.loadedLevel == 4)
        {
            count = 8;
        }
        if (Application.loadedLevel == 5)
        {
            count = 9;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Only freezes time and raises the flag; the dialog itself is drawn in OnGUI, and only
        // while the pause panel is closed.
        if (Input.GetKeyDown(KeyCode.Escape)){
            Time.timeScale = 0;
            ischecked = true;
        }
	}

    void OnGUI()
    {
        // width and height are floats, so the int screen size is divided as floats, not truncated.
        float rx = Screen.width / width;
        float ry = Screen.height / height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
        GUI.Box(scoreR, "Score:" + GameScore, scor);
        // Completion threshold is 100 times the stag total, e.g. Level3 shows "/5" and needs 500
        // points; these checks use the scene name, while Start uses the build index.
        if (Application.loadedLevelName == "Level1")
        {
            GUI.Box(counter, "Stags Left " + count + "/2", countBGR);
            // Nothing in OnGUI clears compe again; only Start resets it, so the completion panel
            // stays up until a new scene loads.
            if (GameScore >= 200)
            {
                compe = true;
            }
        }
        if (Application.loadedLevelName == "Level2")
        {
            GUI.Box(counter, "Stags Left " + count + "/3", countBGR);
            if (GameScore >= 300)
            {
                compe = true;
            }
        }
        if (Application.loadedLevelName == "Level3")
        {
            GUI.Box(counter, "Stags Left " + count + "/5", countBGR);
            if (GameScore >= 500)
            {
                compe = true;
            }
        }
        if (Application.loadedLevelName == "Level4")
        {
            GUI.Box(counter, "Stags Left " + count + "/8", countBGR);
            if (GameScore >= 800)
            {
                compe = true;
            }
        }
        if (Application.loadedLevelName == "Level5")
        {
            GUI.Box(counter, "Stags Left " + count + "/9", countBGR);
            if (GameScore >= 900)
            {
                compe = true;
            }
        }


        // OnGUI runs several times per frame, so the controller is disabled and time set to 0 on
        // every call while complete.
        if (compe == true)
        {
            GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
            Time.timeScale = 0;
            GUI.Label(gamepanel, "", Gamebgr);
            // The return value is not used, so this button only draws the completion banner.
            GUI.Button(comp,"",compBGR);
            if (GUI.Button(maintext, "", mainBGR))
            {
                Application.LoadLevel("mainmenu");
            }
          
            // Next goes from build index 1 to Level2, and so on up to Level5; from index 5 it
            // returns to mainmenu.
            if (Application.loadedLevel == 1)
            {
                if (GUI.Button(next, "", nextBGR))
                {
                    Application.LoadLevel("Level2");
                }
            }
            if (Application.loadedLevel == 2)
            {
                if (GUI.Button(next, "", nextBGR))
                {
                    Application.LoadLevel("Level3");
                }
            }
            if (Application.loadedLevel == 3)
            {
                if (GUI.Button(next, "", nextBGR))
                {
                    Application.LoadLevel("Level4");
                }
            }
            if (Application.loadedLevel == 4)
            {
                if (GUI.Button(next, "", nextBGR))
                {
                    Application.LoadLevel("Level5");
                }
            }
            if (Application.loadedLevel == 5)
            {
                if (GUI.Button(next, "", nextBGR))
                {
                    Application.LoadLevel("mainmenu");
                }
            }
            // addCheck keeps the interstitial to a single showInterstitial call per scene, despite
            // the repeated OnGUI calls; Start sets it back to true.
            if (addCheck)
            {
                addCheck = false;

                interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
                interstitial.showInterstitial();
            }
        }
        // The pause button is drawn in every state, including over the completion panel.
        if (GUI.Button(pause,"" , pauseBGR))
        {
            ispaused = true;
        }

        if (ispaused == true)
        {
            GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
            Time.timeScale = 0;
            GUI.Label(panel, "", panelBGR);
            if (GUI.Button(resume,"" , resumeBGR))
            {
                // Resume undoes exactly what the pause branch does: time back to 1 and the
                // controller enabled again.
                Time.timeScale = 1;
                ispaused = false;
                isreume = false;
                GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
            }
            // Restart reloads the scene named after the current build index; indices 1 to 8 each
            // map to LevelN.
            if (Application.loadedLevel == 1)
            {
                if (GUI.Button(restart,"", restartBGR))
                {
                    // The statements after LoadLevel still run in this call, and the timeScale
                    // reset matters because the static value carries into the reloaded scene.
                    Application.LoadLevel("Level1");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 2)
            {
                if (GUI.Button(restart,"" , restartBGR))
                {
                    Application.LoadLevel("Level2");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 3)
            {
                if (GUI.Button(restart,"" , restartBGR))
                {
                    Application.LoadLevel("Level3");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 4)
            {
                if (GUI.Button(restart,"" , restartBGR))
                {
                    Application.LoadLevel("Level4");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 5)
            {
                if (GUI.Button(restart,"" , restartBGR))
                {
                    Application.LoadLevel("Level5");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 6)
            {
                if (GUI.Button(restart, "", restartBGR))
                {
                    Application.LoadLevel("Level6");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            } 
            if (Application.loadedLevel == 7)
            {
                if (GUI.Button(restart, "", restartBGR))
                {
                    Application.LoadLevel("Level7");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }
            if (Application.loadedLevel == 8)
            {
                if (GUI.Button(restart, "", restartBGR))
                {
                    Application.LoadLevel("Level8");
                    ispaused = false;
                    Time.timeScale = 1;
                    isrestart = false;
                }
            }

            if (GUI.Button(menu, "", menuBGR))
            {
                Application.LoadLevel("mainmenu");
                ismenu = false;
                ispaused = false;
            }
        }
        else if (ispaused == false)
        {
            // If Escape was pressed while paused, ischecked stays true, and the dialog appears on
            // the first OnGUI call after Resume.
            if (ischecked == true)
            {
                // These two flags are set on every call while the dialog is open, and nothing in
                // this class reads them.
                yespressed = true;
                nopressed = true;
                GUI.Box(sure, "Do you want to exit?",suretext);
                if (GUI.Button(yestext,"" , yesBGR))
                {
                    // Application.Quit has no effect when running inside the Unity editor.
                    Application.Quit();
                }
                // No closes the dialog and restarts time; the TouchController is not touched here
                // because the Escape path never disables it.
                if (GUI.Button(notext,"" ,noBGR))
                {
                    ischecked = false;
                    Time.timeScale = 1;
                    nopressed = false;
                }
            }
        }


    }
}
