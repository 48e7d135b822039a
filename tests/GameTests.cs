/*
 * xUnit facts that play the game end to end. Each fact drives Engine frames only through
 * Program.Command, then reads back what OnGUI recorded in GUI.drawn, the deer's Animation clips
 * and statics such as Time.timeScale, end.isOver and Engine.quit. The helpers turn a GUIStyle name
 * into a click on its drawn rect, and a deer into a Fire1 shot from the Player, which Scenes
 * leaves at the origin. Engine, PlayerPrefs and the scripts' statics are shared by every fact, so
 * the assembly turns off parallel runs and the constructor boots the engine afresh before each
 * fact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game as the Player does, on the Player's scenes, and plays it through the
// Player's commands.
public class GameTests
{
	/// <summary>
	/// The one frame after Boot runs the menu's Start, Update and OnGUI, so GUI.drawn already holds
	/// the rects that Click looks up.
	/// </summary>
	public GameTests ()
	{
		Scenes.Boot ();
		Engine.Frame ();
	}

	/// <summary>
	/// Command returns false for an unknown command, so a mistyped one fails the fact. Invariant
	/// formatting writes floats with a dot, which Command's invariant-culture parse reads; a comma
	/// decimal would parse as 0.
	/// </summary>
	static void Do (FormattableString command)
	{
		Assert.True (Program.Command (FormattableString.Invariant (command)));
	}

	/// <summary>
	/// GUI.drawn is cleared and refilled each frame, so this sees only the last frame of the last
	/// command. Styles carry their field's name from Scenes.Inspect, and the result is null when
	/// nothing drew with that style.
	/// </summary>
	static GUI.Drawn Drawn (string style)
	{
		return GUI.drawn.Find (d => d.style == style);
	}

	static bool Shows (string text)
	{
		return GUI.drawn.Exists (d => d.text == text);
	}

	/// <summary>
	/// When no label starts with "Time:", Find gives null and reading its text throws, so a scene
	/// without the countdown fails here.
	/// </summary>
	static string Clock ()
	{
		return GUI.drawn.Find (d => d.text.StartsWith ("Time:")).text;
	}

	/// <summary>
	/// Draw has already mapped the rect through GUI.matrix, so its centre is in screen pixels: at
	/// scale 1, a rect (5, 5, 150, 90) is clicked at (80, 50).
	/// </summary>
	static void Click (string style)
	{
		Rect r = Drawn (style).rect;
		Do ($"click {r.x + r.width / 2} {r.y + r.height / 2}");
	}

	/// <summary>
	/// Raycast takes the nearest sphere along the ray, so a deer standing nearer on the same line
	/// takes the shot instead.
	/// </summary>
	static void Shoot (GameObject deer)
	{
		Vector3 p = deer.transform.position;
		Do ($"fire {p.x} {p.y} {p.z}");
	}

	/// <summary>
	/// LoadLevel only sets Engine.pending. One step of waiting is one frame, at whose end the load
	/// runs; Command's plain frame then lets the new scene start and draw.
	/// </summary>
	static void Level (int n)
	{
		Application.LoadLevel (n);
		Do ($"wait {Engine.step}");
	}

	/// <summary>
	/// Only clones count, because Scenes.Prefab takes each prefab out of Engine.objects. A deer
	/// whose destroy came due has been removed.
	/// </summary>
	static List<GameObject> Deer ()
	{
		return Engine.objects.FindAll (o => o.GetComponent<Animation> ());
	}

	/// <summary>
	/// Before a deer's first Play this is "".
	/// </summary>
	static string Playing (GameObject deer)
	{
		return deer.GetComponent<Animation> ().playing;
	}

	[Fact]
	public void MenuStartLoadsLevel1 ()
	{
		Click ("startBGR");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesHandsTheStoreAddressOn ()
	{
		Click ("moreBGR");
		// Boot sets Engine.url to null, so only an OpenURL from this click can make it equal.
		Assert.Equal ("https://play.google.com/store/apps/developer?id=JALTATO&hl=en", Engine.url);
	}

	[Fact]
	public void MenuExitAsksThenNoClosesAndYesQuits ()
	{
		// The exit prompt's button is the one drawn with the style named soundOn.
		Click ("soundOn");
		Assert.True (Shows ("Do you want to exit???"));
		Click ("noBGR");
		Assert.False (Shows ("Do you want to exit???"));
		Assert.False (Engine.quit);
		Click ("soundOn");
		Click ("yesBGR");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MusicPlaysOnAcrossLoadsAndTakesTheClipWhenMusicIsSet ()
	{
		GameObject music = GameObject.Find ("GameMusic");
		Assert.True (music.audio.isPlaying);
		Assert.Equal ("music", music.audio.clip.name);
		// Setting Music to 1 before leaving the menu is what makes the clip change to music2 on
		// return.
		PlayerPrefs.SetInt ("Music", 1);
		Click ("startBGR");
		Assert.Same (music, GameObject.Find ("GameMusic"));
		Click ("pauseBGR");
		Click ("menuBGR");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		// The menu scene builds a fresh GameMusic each time it loads, so Single checks that only
		// the first one, kept across loads, is left.
		Assert.Same (music, Assert.Single (Engine.objects, o => o.name == "GameMusic"));
		Assert.True (music.audio.isPlaying);
		Assert.Equal ("music2", music.audio.clip.name);
	}

	// Also the rule that scene LevelN sits at build index N: the totals are keyed by both.
	[Fact]
	public void LevelHudShowsScoreStagsLeftAndTheCountdown ()
	{
		int[] stags = { 2, 3, 5, 8, 9 }, seconds = { 40, 45, 60, 70, 90 };
		for (int n = 1; n <= 5; n++) {
			Level (n);
			Assert.Equal ("Level" + n, Application.loadedLevelName);
			Assert.True (Shows ("Score:0"));
			Assert.True (Shows ($"Stags Left {stags [n - 1]}/{stags [n - 1]}"));
			Assert.Equal ("Time: " + seconds [n - 1], Clock ());
			Assert.NotNull (Drawn ("healthBGtext"));
			Assert.NotNull (Drawn ("logoBG"));
		}
		// Still in Level5, whose countdown starts at 90, two seconds of frames bring the clock to
		// 88.
		Do ($"wait 2");
		Assert.Equal ("Time: 88", Clock ());
	}

	[Fact]
	public void SpawnersPlaceEachLevelsDeer ()
	{
		string[] placed = {
			"Stag(Clone)@spawner Stag1(Clone)@spawner",
			"Stag2(Clone)@point3 Stag1(Clone)@point8 Stag(Clone)@point6",
			"Stag(Clone)@point13 Stag1(Clone)@point3 Stag2(Clone)@point8 Stag(Clone)@point6 Stag1(Clone)@point10",
			"Stag2(Clone)@point4 Stag2(Clone)@point8 Stag2(Clone)@point10",
			"Stag2(Clone)@point4 Stag2(Clone)@point8 Stag2(Clone)@point10"
		};
		for (int n = 1; n <= 5; n++) {
			Level (n);
			// Deer are listed in creation order, each named with the point or spawner it stands
			// on. A deer on no marker makes Find give null and the fact throw.
			Assert.Equal (placed [n - 1], string.Join (" ", Deer ().Select (d => d.name + "@" + Engine.objects.Find (m =>
				(m.name.StartsWith ("point") || m.name == "spawner") && Vector3.Distance (m.transform.position, d.transform.position) < 0.01f).name)));
			if (n >= 4) {
				Do ($"wait 2.9");
				Assert.Equal (3, Deer ().Count);
				Do ($"wait 5.2");
				// A Stag spawned later stands at z 30, the spawner's z.
				Assert.Contains (Deer (), d => d.name == "Stag(Clone)" && d.transform.position.z == 30);
			}
		}
	}

	[Fact]
	public void Fire1HitsTheDeerInViewAndEveryShotSetsIsshoot ()
	{
		Click ("startBGR");
		Do ($"wait 1");
		Stag_AIL2 stag = GameObject.Find ("Stag(Clone)").GetComponent<Stag_AIL2> ();
		stag_AI_L1 stag1 = GameObject.Find ("Stag1(Clone)").GetComponent<stag_AI_L1> ();
		// Every point and the spawner lie at z 10 or more, so a ray along -z from the origin hits
		// nothing, yet isshoot is set before the ray is cast.
		Do ($"fire 0 0 -30");
		Assert.True (FPSInputController.isshoot);
		Assert.Equal (0f, stag.firstshoot + stag1.firstshoot1);
		Shoot (stag.gameObject);
		Assert.Equal (1f, stag.firstshoot);
		Shoot (stag1.gameObject);
		Assert.Equal (1f, stag1.firstshoot1);
		// FPSInputController.Awake runs in the new scene and clears the static flag.
		Level (3);
		Assert.False (FPSInputController.isshoot);
		stag_AI stag2 = GameObject.Find ("Stag2(Clone)").GetComponent<stag_AI> ();
		Shoot (stag2.gameObject);
		Assert.Equal (1f, stag2.firstshoot);
	}

	[Fact]
	public void KilledDeerPlaysDeathScoresAndIsRemovedLater ()
	{
		Level (2);
		GameObject deer = GameObject.Find ("Stag2(Clone)");
		Shoot (deer);
		Assert.Equal ("death", Playing (deer));
		Assert.True (Shows ("Score:100"));
		Assert.True (Shows ("Stags Left 2/3"));
		Assert.Equal ("run", Playing (GameObject.Find ("Stag(Clone)")));
		Do ($"wait 2");
		// These asserts use Object's implicit bool, which turns false once Engine removes the
		// object, so the removal falls between the two waits.
		Assert.True (deer);
		Do ($"wait 0.2");
		Assert.False (deer);
	}

	[Fact]
	public void HitDeerChargesAndASecondHitKillsIt ()
	{
		Level (3);
		GameObject deer = GameObject.Find ("Stag2(Clone)");
		Shoot (deer);
		List<string> seen = new List<string> ();
		while (Playing (deer) != "hornAttack1") {
			if (!seen.Contains (Playing (deer)))
				seen.Add (Playing (deer));
			Do ($"wait 0.1");
		}
		// Seen clips are recorded in first-seen order, so the deer must run before hornAttack2.
		Assert.Equal (new[] { "run", "hornAttack2" }, seen);
		Shoot (deer);
		Assert.Equal ("death", Playing (deer));
		Assert.True (Shows ("Score:100"));
		Assert.False (end.isOver);
	}

	[Fact]
	public void HornAttacksRunTheHealthOutAndEndTheGame ()
	{
		Level (3);
		Shoot (GameObject.Find ("Stag2(Clone)"));
		Do ($"wait 12");
		HealthManager health = GameObject.Find ("Player").GetComponent<HealthManager> ();
		// HealthManager starts at 100 and loses 1 per HealthDecrease. After 12 s at least one hit
		// but fewer than 100 have landed; by 15 s at least 100 have.
		Assert.InRange (health.health, 1, 99);
		Assert.False (end.isOver);
		Do ($"wait 3");
		Assert.True (health.health <= 0);
		Assert.True (end.isOver);
		Assert.NotNull (Drawn ("restartBGR"));
	}

	[Fact]
	public void WinScreenFreezesTimeAndTouchAsksForOneAdAndMainGoesToTheMenu ()
	{
		Click ("startBGR");
		Do ($"wait 1");
		Shoot (GameObject.Find ("Stag(Clone)"));
		Assert.Null (Drawn ("nextBGR"));
		Shoot (GameObject.Find ("Stag1(Clone)"));
		Assert.NotNull (Drawn ("nextBGR"));
		// Level1 has two stags, so the second kill is the win.
		Assert.Equal (0, Time.timeScale);
		Assert.False (GameObject.Find ("CF-FPP").GetComponent<TouchController> ().enabled);
		Do ($"wait 1");
		// One second is 60 frames, so a count of 1 shows the ad is asked for once, not every
		// frame.
		Assert.Equal (1, GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ().asked);
		Click ("mainBGR");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	// Shoots the nearest live deer that has started, until the win screen shows.
	[Fact]
	public void EveryLevelCanBeWonAndNextLeadsOnToTheMenuAfterLevel5 ()
	{
		Click ("startBGR");
		for (int n = 1; n <= 5; n++) {
			Assert.Equal ("Level" + n, Application.loadedLevelName);
			while (Drawn ("nextBGR") == null) {
				Assert.False (end.isOver);
				// Distance from the origin is distance from the Player. Shooting the nearest deer
				// first keeps any other deer from standing in the way of the ray.
				GameObject deer = Deer ().Where (d => Playing (d) != "" && Playing (d) != "death")
					.OrderBy (d => d.transform.position.magnitude).FirstOrDefault ();
				if (deer)
					Shoot (deer);
				else
					Do ($"wait 0.1");
			}
			Click ("nextBGR");
		}
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	// Also the rule that Time.deltaTime is 0 while time is frozen.
	[Fact]
	public void PauseFreezesTimeAndTouchUntilResumeAndOffersRestartAndMenu ()
	{
		Click ("startBGR");
		TouchController touch = GameObject.Find ("CF-FPP").GetComponent<TouchController> ();
		GameObject deer = GameObject.Find ("Stag1(Clone)");
		Do ($"wait 1");
		Click ("pauseBGR");
		Assert.NotNull (Drawn ("resumeBGR"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (touch.enabled);
		string clock = Clock ();
		Vector3 at = deer.transform.position;
		// The wait still runs 120 frames, but deltaTime is step times timeScale, which is 0, so
		// neither the clock nor the deer moves.
		Do ($"wait 2");
		Assert.Equal (clock, Clock ());
		Assert.Equal (at, deer.transform.position);
		Click ("resumeBGR");
		Assert.Equal (1, Time.timeScale);
		Assert.True (touch.enabled);
		Assert.Null (Drawn ("resumeBGR"));
		Click ("pauseBGR");
		Click ("restartBGR");
		Assert.Equal ("Level1", Application.loadedLevelName);
		// Restart reloads Level1, and Load removes every object not kept, the old deer with them.
		Assert.False (deer);
		Assert.Equal ("Time: 40", Clock ());
		Click ("pauseBGR");
		Click ("menuBGR");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeInALevelAsksThenNoRunsTimeAgainAndYesQuits ()
	{
		Click ("startBGR");
		// The key is set for one frame only; Frame clears it at its end.
		Do ($"key Escape");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shows ("Do you want to exit?"));
		Click ("noBGR");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shows ("Do you want to exit?"));
		Do ($"key Escape");
		Click ("yesBGR");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void TimeUpEndsTheGameAndKeepsTimeFrozen ()
	{
		Click ("startBGR");
		// With Level1's 40 s countdown, 39 s leave it running and two more pass its end.
		Do ($"wait 39");
		Assert.False (end.isOver);
		Do ($"wait 2");
		Assert.Equal ("Time: 0", Clock ());
		Assert.True (end.isOver);
		Assert.Equal (0, Time.timeScale);
	}

	// Also the rule that end.isOver and isshoot are clear when a level loads.
	[Fact]
	public void GameOverShowsOnceAFleeingDeerEscapesAndOffersRestartAndMenu ()
	{
		Click ("startBGR");
		// The missed shot sets isshoot, which makes a deer flee; by 15 s it has escaped and is
		// gone.
		Do ($"fire 0 0 -30");
		Do ($"wait 10");
		Assert.False (end.isOver);
		Do ($"wait 5");
		Assert.True (end.isOver);
		Assert.Null (GameObject.Find ("Stag(Clone)"));
		Assert.Equal (0, Time.timeScale);
		Do ($"wait 1");
		Assert.Equal (1, GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ().asked);
		Click ("restartBGR");
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.False (end.isOver);
		Assert.False (FPSInputController.isshoot);
		Assert.True (Shows ("Score:0"));
		Assert.Null (Drawn ("restartBGR"));
		// 41 s outlast Level1's 40 s countdown, so the end screen with mainBGR shows again.
		Do ($"wait 41");
		Click ("mainBGR");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void QuitOverlayFreezesTimeWhileSetAndNoClosesAndYesQuits ()
	{
		InExitGameGUI.isQuit = true;
		// A wait of 0 rounds to zero frames, so only Command's plain frame runs, and its OnGUI
		// draws the overlay.
		Do ($"wait 0");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shows ("Do you really want to Quit the game?"));
		Click ("no");
		Assert.False (InExitGameGUI.isQuit);
		Assert.Equal (1, Time.timeScale);
		InExitGameGUI.isQuit = true;
		Do ($"wait 0");
		Click ("yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void BulletCameraFollowsItsTargetWhileItExists ()
	{
		Level (2);
		camerabullets camera = GameObject.Find ("BulletCamera").GetComponent<camerabullets> ();
		GameObject deer = GameObject.Find ("Stag1(Clone)");
		camera.Target = deer;
		Do ($"wait 1");
		// The camera's Update runs before the deer's, so it aims where the deer was a frame ago.
		Vector3 to = deer.transform.position - camera.transform.position;
		Assert.True (Vector3.Distance (to * (1 / to.magnitude), camera.transform.forward) < 0.01f);
		Shoot (deer);
		Do ($"wait 2.2");
		Assert.False (deer);
		Vector3 forward = camera.transform.forward;
		Do ($"wait 1");
		// Once the target is destroyed, the camera's forward stays as it was.
		Assert.Equal (forward, camera.transform.forward);
	}

	[Fact]
	public void ClicksLandOnTheLayoutScaledToTheScreen ()
	{
		// 1920x1200 is 1.5 times the 1280x800 layout. The raw field rect at its centre misses, and
		// only the point scaled by 1.5 lands on the drawn button.
		Screen.width = 1920;
		Screen.height = 1200;
		Rect start = GameObject.Find ("Menu").GetComponent<mainmenu> ().starttext;
		float x = start.x + start.width / 2, y = start.y + start.height / 2;
		Do ($"click {x} {y}");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Do ($"click {x * 1.5f} {y * 1.5f}");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}
}
