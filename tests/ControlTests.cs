/*
 * Checks the input paths: touch zones and clicks for boost, drop, gravity and pause, the
 * interstitial's event log, and the graphics and sound toggles. Play.Played counts clip names
 * inside a single shown audio line.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ControlTests
{
	[Fact]
	public void TouchZonesBoostDropSwitchGravityAndPause()
	{
		// Each touch is followed by a show of what it changed. The asserts can then read Player,
		// Power Bar, Main Camera, GravityUp and Pause in turn.
		string output = Play.Endless("frames 5", "touch 4", "frames 5", "show Player", "show \"Power Bar\"", "mouse 960 900", "click", "touch 3", "show Player", "click", "touch 2",
			"show \"Main Camera\"", "touch 1", "show Stuff/GravityUp", "frames 120", "touch 5", "show \"GUI Settings/Pause\"");
		Assert.Contains("Player: active True; position (-0.10, 0.00, 2.00)", output);
		Assert.Contains("fill 1.000", output);
		Assert.Contains("velocity (0.00, -5.00, 0.00)", Play.Last(output, "Player:"));
		Assert.Equal(2, Play.Played(Play.Last(output, "Main Camera:"), "Fall"));
		Assert.Contains("GravityUp: active True", output);
		Assert.Contains("Pause: active True", output);
		Assert.Contains("time: scale 0.00", Play.Last(output, "time:"));
	}

	[Fact]
	public void TheInterstitialIsLoadedAtStartAndShownOnlyOnce()
	{
		string output = Play.Endless("frames 125", "collide Player \"Roboto(Clone)\"", "collide Player \"Piramid3D(Clone)\"");
		// Assert.Single needs exactly one loaded event and one opened event, although the script
		// makes two collisions.
		Assert.Single(Regex.Matches(output, "HandleAdLoaded event received"));
		Assert.Single(Regex.Matches(output, "HandleAdOpened event received"));
		Assert.Contains("HandleAdClosed event received", output);
	}

	[Fact]
	public void GraphicsAndSoundsToggle()
	{
		string output = Play.Run("press \"Main Menu/Graphics\"", "press \"Main Menu/Sounds\"", "show CubesFx", "show Cubes2DFx", "show \"Main Camera\"",
			"press \"Main Menu/Graphics\"", "press \"Main Menu/Sounds\"", "show CubesFx", "show \"Main Camera\"");
		// Both toggles are pressed twice. The first prefs line must carry Graphics=1 and Sounds=1
		// and the last must carry 0. CubesFx and the listener volume must flip back as well.
		Assert.Contains("Graphics=1", Play.All(output, "prefs:")[0]);
		Assert.Contains("Sounds=1", Play.All(output, "prefs:")[0]);
		Assert.Contains("CubesFx: active False", output);
		Assert.Contains("Cubes2DFx: active True", output);
		Assert.Contains("listener volume 0.00", Play.All(output, "Main Camera:")[0]);
		Assert.Contains("CubesFx: active True", Play.Last(output, "CubesFx:"));
		Assert.Contains("listener volume 1.00", Play.Last(output, "Main Camera:"));
		Assert.Contains("Graphics=0", Play.Last(output, "prefs:"));
		Assert.Contains("Sounds=0", Play.Last(output, "prefs:"));
	}
}
