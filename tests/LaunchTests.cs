/*
 * Checks what a first launch writes to PlayerPrefs and shows, and what a later load keeps or
 * hides.
 */
using Xunit;

public class LaunchTests
{
	[Fact]
	public void FirstLaunchShowsTheTutorialAndUnlocksLevelOne()
	{
		string output = Play.Run("frames 3", "show \"Main Menu/Tutorial\"");
		Assert.Contains("LvlUnlocked=1", output);
		Assert.Contains("Tutorial=1", output);
		Assert.Contains("Tutorial: active True", output);
	}

	[Fact]
	public void LaterLoadHidesTheTutorialAndOnlyTheFirstSetUpResetsRestart()
	{
		// Space comes 40 frames after game over, so the last shows see the next load, where
		// Restart must stay at 1.
		string output = Play.Endless("frames 125", "collide Player \"Roboto(Clone)\"", "frames 40", "key Space", "frames 2", "show \"Main Menu/Tutorial\"", "show SetUp");
		Assert.Contains("Tutorial: active False", output);
		Assert.Contains("Restart=1", Play.Last(output, "prefs:"));
		Assert.Contains("SetUp: active True", output);
	}
}
