/*
 * Plays story levels from the menu and checks progress, finishing, unlocking and the endless game
 * over. Each level is opened with a Main Menu/Lvl press after one frame. Each script waits 1730
 * frames before it triggers the finish line.
 */
using System.Collections.Generic;
using Xunit;

public class LevelTests
{
	[Fact]
	public void ProgressFillsByMusicTimeAndShowsTheFinishLineAt95Percent()
	{
		// After 60 frames the bar must read 0.033 and the label 3%. After 1670 more frames the
		// finish line must be active. Distance is read 20 frames after a boost.
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 1\"", "frames 60", "show ProgressBar", "show \"ProgressBar/Percentage\"", "frames 1670", "show Stuff/FinishLine",
			"button Boost", "frames 20", "show Stuff/FinishLine/Distance");
		Assert.Contains("fill 0.033", Play.All(output, "ProgressBar:")[0]);
		Assert.Contains("text \"3%\"", output);
		Assert.Contains("FinishLine: active True", output);
		Assert.Contains("fill 0.431", Play.Last(output, "Distance:"));
	}

	[Fact]
	public void FinishingALevelUnlocksAndStartsTheNext()
	{
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 1\"", "frames 1730", "trigger Player Stuff/FinishLine", "show \"Retry Panel/Title\"", "show \"Retry Panel/Retry Button/Txt1\"",
			"show", "press \"Retry Panel/Retry Button\"", "frames 2", "show LvlsHolder/2");
		Assert.Contains("text \"Level Complete\"", output);
		Assert.Contains("text \"Next\"", output);
		// These indexes count prefs lines in output order. A command added earlier that prints
		// prefs would shift them.
		Assert.Contains("GameOver=1", Play.All(output, "prefs:")[2]);
		Assert.Contains("LvlUnlocked=2", Play.All(output, "prefs:")[2]);
		Assert.Contains("2: active True", output);
		Assert.Contains("LvlSelected=2", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void LockedLevelsRefuseThePressUntilUnlocked()
	{
		// Only level 1 starts unlocked, so the presses on Lvl 2 and Extreme Level are refused and
		// Lvl 2 keeps its Locked overlay.
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 2\"", "press \"Main Menu/Extreme Level\"", "show \"Main Menu/Lvl 2/Locked\"", "show \"Main Menu/Lvl 1/Locked\"");
		Assert.Contains("press refused: Main Menu/Lvl 2", output);
		Assert.Contains("press refused: Main Menu/Extreme Level", output);
		Assert.Contains("Locked: active True", Play.All(output, "Locked:")[0]);
		Assert.Contains("Locked: active False", Play.All(output, "Locked:")[1]);
	}

	[Fact]
	public void FinishingAllSixteenLevelsUnlocksTheExtremeLevel()
	{
		var lines = new List<string> { "frames 1", "press \"Main Menu/Lvl 1\"" };
		// Retry starts the next level after each finish. After the sixteenth finish, Home goes
		// back to the menu instead.
		for (int level = 1; level <= 16; level++) lines.AddRange(new[] { "frames 1730", "trigger Player Stuff/FinishLine", level < 16 ? "press \"Retry Panel/Retry Button\"" : "press \"Retry Panel/Home\"" });
		lines.AddRange(new[] { "frames 2", "press \"Main Menu/Extreme Level\"", "frames 1", "show \"Main Camera\"", "show Score/Best" });
		string output = Play.Run(lines.ToArray());
		// Sixteen finishes, starting from 1, give LvlUnlocked=17. The extreme level is stored as
		// LvlSelected=100.
		Assert.Contains("LvlSelected=100 LvlUnlocked=17", output);
		Assert.Contains("loop True", Play.Last(output, "Main Camera:"));
		Assert.Contains("text \"Extreme 0\"", output);
	}

	[Fact]
	public void GameOverKeepsTheHighScoreFadesTheMusicAndSpaceRestarts()
	{
		// The music is sampled 30 and 70 frames after the first Space. Pitch and volume must be
		// 0.47 at the first sample and the volume must be 0 at the second. The Power Bar is found
		// again only at the final show.
		string output = Play.Endless("frames 125", "collide Player \"Roboto(Clone)\"", "show Admob", "frames 1", "show \"Score/HighScorePanel\"", "show \"Power Bar\"", "key Space",
			"frames 30", "show \"Main Camera\"", "frames 40", "show \"Main Camera\"", "key Space", "frames 1", "show \"Power Bar\"");
		Assert.Contains("HandleAdOpened event received", output);
		Assert.Contains("HighScorePanel: active True", output);
		Assert.Contains("HighScore=21", output);
		Assert.Contains("unknown object: Power Bar", output);
		Assert.Contains("pitch 0.47 volume 0.47", output);
		Assert.Contains("volume 0.00", Play.Last(output, "Main Camera:"));
		Assert.Contains("Power Bar: active True", output);
		Assert.Contains("GameOver=0", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void HomeGoesBackToTheMenuAndTheNextRetryRestartsTheEndlessRun()
	{
		// After Home, prefs must hold GameOver=0 and Restart=0. A retry from an endless game over
		// must then show Score and keep ProgressBar hidden.
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 1\"", "frames 1730", "trigger Player Stuff/FinishLine", "press \"Retry Panel/Home\"", "frames 2", "show \"Main Camera\"", "show",
			"press \"Main Menu\"", "frames 125", "collide Player \"Roboto(Clone)\"", "press \"Retry Panel/Retry Button\"", "frames 2", "show Score", "show ProgressBar");
		Assert.Contains("clip Menu", output);
		Assert.Contains("GameOver=0", Play.All(output, "prefs:")[0]);
		Assert.Contains("Restart=0", Play.All(output, "prefs:")[0]);
		Assert.Contains("Score: active True", output);
		Assert.Contains("ProgressBar: active False", output);
		Assert.Contains("LvlSelected=0", Play.Last(output, "prefs:"));
	}
}
