/*
 * Drives endless runs through Play and checks what contact between Player and spawned objects
 * does: it scores and recolours cubes, switches the floor material, ends the run through the
 * GameOver pref, or is refused. Each test reads one output and picks lines from it with Play.All
 * or Play.Last. Those picks depend on the order of the show commands.
 */
using Xunit;

public class ContactTests
{
	[Fact]
	public void CubesScoreAndTurnPurpleFloorTurnsOn()
	{
		// Cube 1 is collided with but Cube 2 is only triggered. The later shows let the asserts
		// read the recoloured cube, the hidden Obstacle and the switched floor.
		string output = Play.Endless("frames 310", "show", "collide Player \"Row2(Clone)/Cube 1\"", "trigger Player \"Row2(Clone)/Cube 2\"", "collide Player \"MusicCubeTop2(Clone)\"",
			"show \"Row2(Clone)/Cube 1\"", "show \"Row2(Clone)/Cube 2/Obstacle\"", "show \"MusicCubeTop2(Clone)\"", "show \"CubeOutline(Clone)\"");
		// Score must be 52 on the first prefs line and 54 on the last, a rise of two across the
		// contacts.
		Assert.Contains("Score=52", Play.All(output, "prefs:")[0]);
		Assert.Contains("Score=54", Play.Last(output, "prefs:"));
		Assert.Contains("material neonPurp", Play.Last(output, "Cube 1:"));
		Assert.Contains("Obstacle: active False", output);
		Assert.Contains("material TurnOn", Play.Last(output, "MusicCubeTop2(Clone):"));
		Assert.Contains("CubeOutline(Clone): active True", output);
	}

	[Fact]
	public void Cubes2EndsTheRun()
	{
		string output = Play.Endless("frames 125", "collide Player \"Piramid3D(Clone)\"", "frames 1", "show Player", "show \"GUI Settings/Retry Panel\"");
		Assert.Contains("GameOver=1", Play.Last(output, "prefs:"));
		// One frame after the run ends, Player can no longer be found by name.
		Assert.Contains("unknown object: Player", output);
		Assert.Contains("Retry Panel: active True", output);
	}

	[Fact]
	public void ObstacleTriggerEndsTheRun()
	{
		string output = Play.Endless("frames 125", "trigger Player \"Piramid3D(Clone)/Obstacle\"", "frames 1", "show");
		Assert.Contains("GameOver=1", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void AnUntouchedCircleReachingTheBackRemoverEndsTheRun()
	{
		// Each case runs in a fresh process. Only the circle that Player never touched sets
		// GameOver=1 when it reaches BackRemover.
		string touched = Play.Endless("frames 1300", "collide Player \"Circle3D(Clone)\"", "trigger \"Circle3D(Clone)\" BackRemover", "frames 1", "show");
		Assert.Contains("GameOver=0", Play.Last(touched, "prefs:"));
		string untouched = Play.Endless("frames 1300", "trigger \"Circle3D(Clone)\" BackRemover", "frames 1", "show \"Score/HighScorePanel\"", "show Player", "show BackRemover");
		Assert.Contains("GameOver=1", Play.Last(untouched, "prefs:"));
		Assert.Contains("HighScorePanel: active True", untouched);
		Assert.Contains("unknown object: Player", untouched);
		Assert.Contains("unknown object: BackRemover", untouched);
	}

	[Fact]
	public void ContactWithAnInactiveOrMissingObjectIsRefused()
	{
		// With no frames played, the finish line is still inactive. A name that matches nothing is
		// reported instead of stopping the run.
		string output = Play.Endless("trigger Player Stuff/FinishLine", "collide Player Nothing", "show");
		Assert.Contains("contact refused: Stuff/FinishLine is inactive", output);
		Assert.Contains("unknown object: Nothing", output);
		Assert.Contains("GameOver=0", output);
	}
}
