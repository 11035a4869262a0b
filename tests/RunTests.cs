/*
 * Checks how runs begin: looping endless music, score and diamonds, a story level's clip and
 * progress bar, and spectrum obstacles that later leave the scene.
 */
using Xunit;

public class RunTests
{
	[Fact]
	public void EndlessRunScoresAndEarnsDiamonds()
	{
		// After 241 frames in all, the prefs must hold Score=41 and Diamonds=3.
		string output = Play.Endless("frames 1", "show \"Main Camera\"", "show \"GUI Settings/GetReady\"", "frames 60", "show Spectrum", "frames 180", "show \"Score Points\"");
		Assert.Contains("loop True", Play.Last(output, "Main Camera:"));
		Assert.Contains("GetReady: active True", output);
		Assert.Contains("scripts [Spectrum, PositionSpectrum]", output);
		Assert.Contains("Score Points: active True", output);
		Assert.Contains("Diamonds=3", Play.Last(output, "prefs:"));
		Assert.Contains("Score=41", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void StoryLevelShowsItsProgressBarAndSections()
	{
		// A story level plays its clip without looping and shows ProgressBar instead of Score.
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 1\"", "frames 1", "show \"Main Camera\"", "show LvlsHolder/1", "show ProgressBar", "show \"GUI Settings/Score\"");
		Assert.Contains("clip Dub1 loop False", output);
		Assert.Contains("1: active True", output);
		Assert.Contains("ProgressBar: active True", output);
		Assert.Contains("Score: active False", output);
		Assert.Contains("LvlSelected=1", output);
	}

	[Fact]
	public void SpectrumSpawnsObstaclesThatDestroyObjectSecRemoves()
	{
		// The obstacles exist at frame 125. The Piramid3D shown 800 frames later must be gone.
		string output = Play.Endless("frames 125", "show \"Roboto(Clone)\"", "show \"Piramid3D(Clone)\"", "show \"MusicCubeTop2(Clone)\"", "frames 200", "show \"Row2(Clone)\"", "frames 600", "show \"Piramid3D(Clone)\"");
		Assert.Contains("Roboto(Clone): active True", output);
		Assert.Contains("Piramid3D(Clone): active True", output);
		Assert.Contains("MusicCubeTop2(Clone): active True", output);
		Assert.Contains("RowSpawned=1", output);
		Assert.Contains("unknown object: Piramid3D(Clone)", output);
	}
}
