/*
 * Checks the level controller built by Play.Load. Each test sets the level and an enemy total of
 * seven, sends Console output into a StringWriter, then drives the controller by setting its flags
 * or calling its methods. The assertions read the scene objects, Time.timeScale, PlayerPrefs and
 * the printed lines counted by Said. State such as timeScale and PlayerPrefs carries from one test
 * to the next, so several tests set or reset it first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests stay in this one class, which runs them one at a time.
public class LevelTests {

	/// <summary>
	/// xUnit makes a new LevelTests for each test, so each test counts only its own output.
	/// </summary>
	StringWriter output = new StringWriter ();

	gameController Load (int level) {
		mainmenu.currentlevel = level;
		mainmenu.totalEnemy_ = 7;
		Console.SetOut (output);
		return Play.Load ();
	}

	/// <summary>
	/// Said returns how many printed lines equal the text exactly, so 1 means it was printed once.
	/// </summary>
	int Said (string line) {
		return Array.FindAll (output.ToString ().Split ('\n'), l => l == line).Length;
	}

	[Fact]
	public void StartsTheLevel () {
		// Starting at 0 shows that the later value of 1 was set by loading the level.
		Time.timeScale = 0;
		var g = Load (4);
		Assert.Equal (g.playerPosition[3].transform.position, g.player.transform.position);
		// Level 4 expects the fourth start point and only the fourth enemy, index 3, to be active.
		Assert.Same (g.enemies[3], Assert.Single (g.enemies, e => e.activeSelf));
		Assert.Equal (7, gameController.total_);
		Assert.Equal (7, gameController.maakiAnkh);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Said ("PlayOneShot start 0.5"));
	}

	[Fact]
	public void FrameShowsHealthAndScore () {
		var g = Load (1);
		FPSPlayer.instance.hitPoints = 40;
		WeaponBehavior.count = 3;
		g.SendMessage ("Update");
		// 40 hit points are expected to show as 0.4, that is 40 out of 100.
		Assert.Equal (0.4f, g.healthslider.value);
		Assert.Equal ("3", g.score.text);
	}

	[Fact]
	public void WinShowsPanelOnceAndKeepsHighestLevel () {
		PlayerPrefs.SetInt ("lvl", 0);
		var g = Load (5);
		// The pause panel is turned on first to check that a win hides it.
		g.main_menu[2].SetActive (true);
		g.iswin = true;
		g.SendMessage ("Update");
		Assert.Equal (new[] { true, false, false }, Array.ConvertAll (g.main_menu, m => m.activeSelf));
		Assert.Equal (0, Time.timeScale);
		Assert.False (g.iswin);
		Assert.Equal (5, PlayerPrefs.GetInt ("lvl"));
		// A second win frame must not print the ad again, so the count stays at 1.
		g.iswin = true;
		g.SendMessage ("Update");
		Assert.Equal (1, Said ("ad: nativeaddLarge"));
		// A win on a lower level leaves lvl at 5, so the highest level is kept.
		g = Load (2);
		g.iswin = true;
		g.SendMessage ("Update");
		Assert.Equal (5, PlayerPrefs.GetInt ("lvl"));
	}

	[Fact]
	public void FailShowsPanelAndNoAdsOnceRemoved () {
		var g = Load (1);
		g.main_menu[0].SetActive (true);
		g.isLevelFail = true;
		// removeads is set only for this frame and reset afterwards, so later tests still see ads.
		PlayerPrefs.SetInt ("removeads", 1);
		g.SendMessage ("Update");
		PlayerPrefs.SetInt ("removeads", 0);
		Assert.Equal (new[] { false, true, false }, Array.ConvertAll (g.main_menu, m => m.activeSelf));
		Assert.Equal (0, Time.timeScale);
		Assert.False (g.isLevelFail);
		Assert.Equal (0, Said ("ad: nativeaddLarge"));
	}

	[Fact]
	public void PauseThenResume () {
		var g = Load (1);
		g.pause ();
		Assert.True (g.main_menu[2].activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Said ("ad: nativeaddLarge"));
		Assert.Equal (1, Said ("ad: ShowStartappRewardedVideo"));
		g.resume ();
		Assert.False (g.main_menu[2].activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LeavesTheLevel () {
		Application.LoadLevel (2);
		var g = Load (1);
		Time.timeScale = 0;
		g.restart ();
		Assert.Equal (1, Time.timeScale);
		// Load cleared isLoadingLevel, so true here shows that restart requested a load.
		Assert.True (Application.isLoadingLevel);
		Assert.Equal (2, Application.loadedLevel);
		g.nextlevel ();
		Assert.Equal (1, PlayerPrefs.GetInt ("levelsmenu"));
		Assert.Equal (1, Application.loadedLevel);
		g.home ();
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PlaysHeadShotSound () {
		Load (1).headsound ();
		// The head clip is expected once at full volume.
		Assert.Equal (1, Said ("PlayOneShot head 1"));
	}
}
