// Does the engine's part: builds the level's scene, starts it and runs a frame after each action.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Play {

	/// <summary>
	/// Load builds a fresh controller with fifteen start points, fifteen enemies and three menu
	/// panels, then starts a new FPSPlayer before the controller, so FPSPlayer.instance points at
	/// this new player.
	/// </summary>
	public static gameController Load () {
		var g = new gameController ();
		g.player = new GameObject ("player");
		g.playerPosition = Objects ("start", 15);
		g.enemies = Objects ("enemies", 15);
		g.main_menu = Objects ("panel", 3);
		g.healthslider = new Slider ();
		g.score = new Text ();
		g.audio = new AudioSource ();
		g.clip1 = new AudioClip ("start");
		g.clip = new AudioClip ("head");
		new FPSPlayer ().SendMessage ("Start");
		g.SendMessage ("Start");
		// Clearing this marks the scene as built; Main checks it after each action to see whether
		// another load was requested.
		Application.isLoadingLevel = false;
		return g;
	}

	/// <summary>
	/// Each object is named with a 1-based index and placed at x equal to that index, e.g.
	/// Objects("start", 15) gives start1 at (1, 0, 0) through start15 at (15, 0, 0).
	/// </summary>
	static GameObject[] Objects (string name, int n) {
		var a = new GameObject[n];
		for (int i = 0; i < n; i++) {
			a[i] = new GameObject (name + (i + 1));
			a[i].transform.position = new Vector3 (i + 1, 0, 0);
		}
		return a;
	}

	public static void Main (string[] args) {
		mainmenu.currentlevel = int.Parse (args[0]);
		mainmenu.totalEnemy_ = int.Parse (args[1]);
		// Level 2 is the only level the loop reloads; a load of any other level ends Main.
		Application.LoadLevel (2);
		var g = Load ();
		// Each line is one action: its first word, with one argument for hitPoints and count; any
		// other word is sent to the controller as a method name.
		for (string line; (line = Console.ReadLine ()) != null;) {
			var a = line.Split (' ');
			if (a[0] == "iswin") g.iswin = true;
			else if (a[0] == "isLevelFail") g.isLevelFail = true;
			else if (a[0] == "hitPoints") FPSPlayer.instance.hitPoints = float.Parse (a[1]);
			else if (a[0] == "count") WeaponBehavior.count = int.Parse (a[1]);
			else g.SendMessage (a[0]);
			if (Application.isLoadingLevel) {
				if (Application.loadedLevel != 2) return;
				g = Load ();
			}
			g.SendMessage ("Update");
			var m = g.main_menu;
			// enemies prints the 1-based index of the first active enemy, or 0 when none is
			// active, since FindIndex returns -1.
			Console.WriteLine ($"player {g.player.transform.position} enemies {Array.FindIndex (g.enemies, e => e.activeSelf) + 1}"
				+ $" win {m[0].activeSelf} fail {m[1].activeSelf} pause {m[2].activeSelf} timeScale {Time.timeScale}"
				+ $" health {g.healthslider.value} score {g.score.text} lvl {PlayerPrefs.GetInt ("lvl")}");
		}
	}
}
