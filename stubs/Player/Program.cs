// Stand-in for the engine's player: the game's start. It sets the screen to 1280x800, builds the
// scenes (Scenes.cs), loads scene 0 and plays typed commands, one a line, until the input ends
// or the game quits:
//   wait S        runs S seconds of frames
//   click X Y     clicks at screen pixel X, Y
//   key Escape    presses a key
//   fire X Y Z    turns the player toward that point and presses Fire1
// Each command ends with one plain frame; then it prints the scene, what OnGUI drew and the deer.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scenes.Boot ();
		Engine.Frame ();
		Print ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			if (Command (line))
				Print ();
		}
	}

	public static bool Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[3];
		for (int i = 1; i < words.Length && i <= 3; i++)
			float.TryParse (words [i], NumberStyles.Float, CultureInfo.InvariantCulture, out n [i - 1]);
		KeyCode key;
		switch (words.Length > 0 ? words [0] : "") {
		case "wait":
			for (int i = (int)Math.Round (n [0] / Engine.step); i > 0; i--)
				Engine.Frame ();
			break;
		case "click":
			Input.click = new Vector3 (n [0], n [1], 0);
			Engine.Frame ();
			break;
		case "key":
			if (words.Length < 2 || !Enum.TryParse (words [1], out key))
				goto default;
			Input.key = key;
			Engine.Frame ();
			break;
		case "fire":
			GameObject player = GameObject.Find ("Player");
			if (player)
				player.transform.LookAt (new Vector3 (n [0], n [1], n [2]));
			Input.fire = true;
			Engine.Frame ();
			break;
		default:
			Console.WriteLine ("commands: wait S, click X Y, key Escape, fire X Y Z");
			return false;
		}
		Engine.Frame ();
		return true;
	}

	static void Print ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName + (Engine.quit ? " (quit)" : ""));
		foreach (GUI.Drawn d in GUI.drawn)
			Console.WriteLine ("  " + d);
		foreach (GameObject o in Engine.objects)
			if (o.GetComponent<Animation> ())
				Console.WriteLine ("  deer " + o.name + " " + o.transform.position + " " + o.GetComponent<Animation> ().playing);
	}
}
