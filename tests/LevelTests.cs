using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests {

	StringWriter output = new StringWriter ();

	gameController Load (int level) {
		mainmenu.currentlevel = level;
		mainmenu.totalEnemy_ = 7;
		Console.SetOut (output);
		return Play.Load ();
	}

	[Fact]
	public void StartsTheLevel () {
		Time.timeScale = 0;
		var g = Load (4);
		Assert.Equal (g.playerPosition[3].transform.position, g.player.transform.position);
		Assert.Same (g.enemies[3], Assert.Single (g.enemies, e => e.activeSelf));
		Assert.Equal (7, gameController.total_);
		Assert.Equal (7, gameController.maakiAnkh);
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("PlayOneShot start 0.5", output.ToString ());
	}
}
