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
}
