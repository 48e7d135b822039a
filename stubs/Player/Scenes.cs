// The game's scenes and prefabs, which the engine's editor holds and these sources do not: each
// scene's objects under the names the scripts look up, the Inspector values they need, and blank
// placeholders for art and sound. Build list: mainmenu at 0, LevelN at N.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// point1 to point13. Deer flee to point2, off to the side of the spawner at (0, 0, 30), so
	// that a deer killed there does not stand between the player and one that flees.
	static readonly Vector3[] points = {
		new Vector3 (-20, 0, 40), new Vector3 (-60, 0, 30), new Vector3 (20, 0, 40), new Vector3 (-40, 0, 10),
		new Vector3 (40, 0, 60), new Vector3 (-30, 0, 55), new Vector3 (40, 0, 10), new Vector3 (40, 0, 25),
		new Vector3 (-40, 0, 70), new Vector3 (30, 0, 55), new Vector3 (-10, 0, 100), new Vector3 (10, 0, 100),
		new Vector3 (-40, 0, 25)
	};
	static int cell;

	public static void Boot ()
	{
		Prefab ("Stag").AddComponent<Stag_AIL2> ();
		Prefab ("Stag1").AddComponent<stag_AI_L1> ();
		Prefab ("Stag2").AddComponent<stag_AI> ();
		Engine.Boot (new[] { "mainmenu", "Level1", "Level2", "Level3", "Level4", "Level5" }, Build);
	}

	static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		Engine.objects.Remove (prefab);
		prefab.AddComponent<Animation> ();
		prefab.AddComponent<SphereCollider> ();
		Resources.prefabs [name] = prefab;
		return prefab;
	}

	static void Build (string scene)
	{
		cell = 0;
		if (scene == "mainmenu") {
			GameObject menu = new GameObject ("Menu");
			Inspect (menu.AddComponent<mainmenu> ());
			Inspect (menu.AddComponent<InExitGameGUI> ());
			GameObject music = new GameObject ("GameMusic");
			music.AddComponent<AudioSource> ().clip = new AudioClip { name = "music" };
			music.AddComponent<MyUnitySingleton> ();
			new GameObject ("MusicManager").AddComponent<MusicManager> ().sound = new AudioClip { name = "music2" };
			return;
		}
		GameObject score = new GameObject ("Score");
		Inspect (score.AddComponent<Score> ());
		Inspect (score.AddComponent<time> ());
		Inspect (score.AddComponent<end> ());
		Inspect (score.AddComponent<health> ());
		GameObject player = new GameObject ("Player");
		player.AddComponent<FPSInputController> ();
		player.AddComponent<HealthManager> ();
		new GameObject ("CF-FPP").AddComponent<TouchController> ();
		new GameObject ("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial> ();
		new GameObject ("BulletCamera").AddComponent<camerabullets> ();
		for (int i = 0; i < points.Length; i++)
			new GameObject ("point" + (i + 1)).transform.position = points [i];
		GameObject spawner = new GameObject ("spawner");
		spawner.transform.position = new Vector3 (0, 0, 30);
		spawner.AddComponent<spawner1> ();
		spawner.AddComponent<level2spawner> ();
		spawner.AddComponent<StagSpawner> ();
	}

	// Names each GUIStyle after its field, and gives each Rect a cell of its own in a grid over
	// the 1280x800 layout, so that no two rects of a scene overlap.
	static void Inspect (Component c)
	{
		foreach (FieldInfo f in c.GetType ().GetFields ()) {
			if (f.FieldType == typeof (GUIStyle))
				f.SetValue (c, new GUIStyle { name = f.Name });
			if (f.FieldType == typeof (Rect)) {
				f.SetValue (c, new Rect (cell % 8 * 160 + 5, cell / 8 * 100 + 5, 150, 90));
				cell++;
			}
		}
	}
}
