/*
 * Checks Player movement in endless runs: jumps from clicks, the gravity switch, boost and drop.
 * Each click lands where the preceding mouse command placed it. Jumps are counted as Jump entries
 * in a single Main Camera line.
 */
using Xunit;

public class MoveTests
{
	[Fact]
	public void JumpTwiceThenWaitForTheFloor()
	{
		// Three clicks in the air give only two Jump clips. After landing on a MusicCube the next
		// click jumps again.
		string output = Play.Endless("mouse 960 900", "click", "click", "click", "show \"Main Camera\"", "show Player",
			"collide Player \"MusicCube(Clone)\"", "click", "show \"Main Camera\"");
		Assert.Equal(2, Play.Played(Play.All(output, "Main Camera:")[0], "Jump"));
		Assert.Contains("velocity (0.00, 5.00, 0.00)", output);
		Assert.Equal(1, Play.Played(Play.Last(output, "Main Camera:"), "Jump"));
	}

	[Fact]
	public void ClickInTheBottomSixthDoesNotJump()
	{
		// A click this low on the screen must give no Jump clip.
		string output = Play.Endless("mouse 960 170", "click", "show \"Main Camera\"");
		Assert.Equal(0, Play.Played(Play.Last(output, "Main Camera:"), "Jump"));
	}

	[Fact]
	public void GravitySwitchSlowsTimeThenJumpsPushDown()
	{
		string output = Play.Endless("button GravitySwitch", "show Stuff/GravityUp", "frames 120", "mouse 960 900", "click", "show Player");
		Assert.Contains("time: scale 0.60", output);
		Assert.Contains("GravityUp: active True", output);
		Assert.Contains("time: scale 1.00", Play.Last(output, "time:"));
		Assert.Contains("velocity (0.00, -5.00, 0.00) gravity False", output);
	}

	[Fact]
	public void BoostSpendsTheBarAndPushesForwardButNotBelowPointFour()
	{
		// The bar must read 0.602 after the first boost and 0.623 after the second boost ten
		// frames later. Player must not reach x -1.10.
		string output = Play.Endless("button Boost", "show \"Power Bar\"", "frames 10", "show Player", "button Boost", "show \"Power Bar\"");
		Assert.Contains("fill 0.602", output);
		Assert.DoesNotContain("position (-1.10,", Play.Last(output, "Player:"));
		Assert.Contains("fill 0.623", Play.Last(output, "Power Bar:"));
	}

	[Fact]
	public void DropThenLandingKillsARobotoWithinTheDropKill()
	{
		// A drop from a jump that lands on a MusicCube spawns crash particles. A Roboto hit right
		// after is destroyed and the run goes on.
		string output = Play.Endless("frames 125", "mouse 960 900", "click", "button Drop", "show Player", "show \"Main Camera\"",
			"collide Player \"MusicCube(Clone)\"", "frames 1", "show \"CrashParticles(Clone)\"", "collide Player \"Roboto(Clone)\"", "frames 1", "show \"Roboto(Clone)\"", "show");
		Assert.Contains("velocity (0.00, -5.00, 0.00)", Play.Last(output, "Player:"));
		Assert.Contains("Fall", Play.Last(output, "Main Camera:"));
		Assert.Contains("CrashParticles(Clone): active True", output);
		Assert.Contains("unknown object: Roboto(Clone)", output);
		Assert.Contains("GameOver=0", Play.Last(output, "prefs:"));
	}
}
