/*
 * Checks each skin's special power through Play.WithSkin. That helper earns diamonds over the
 * given number of frames, steps the skin panel, then buys or selects. The frame count sets the
 * diamonds, and the Next or Previous steps set which skin, and so which power, is tested.
 */
using Xunit;

public class PowerTests
{
	[Fact]
	public void FireShootsAShotThatCostsTheBar()
	{
		// The default special fires a Shot moving at 8 along x and drops the bar to 0.682.
		string output = Play.Endless("frames 5", "button Special", "show \"Power Bar\"", "show \"Shot(Clone)\"", "show \"Main Camera\"");
		Assert.Contains("fill 0.682", output);
		Assert.Contains("Shot(Clone): active True", output);
		Assert.Contains("velocity (8.00, 0.00, 0.00)", output);
		Assert.Contains("bloom 2.98 glow 0.40", output);
	}

	[Fact]
	public void BeamFiresWhileHeldAndLocksBelowAQuarterForThreeSeconds()
	{
		// Holding Special turns the Beam collider on. After 45 frames of holding, the bar shows
		// the lock colour and the collider is off. After release and 200 frames, holding fires
		// again.
		string output = Play.WithSkin(3100, new[] { "Next" }, "press \"Main Menu\"", "frames 2", "hold Special", "frames 5", "show Player/Beam", "show Player/Beam/Target", "frames 40", "show \"Power Bar\"",
			"frames 5", "show Player/Beam", "let Special", "frames 200", "hold Special", "frames 1", "show Player/Beam");
		string[] beam = Play.All(output, "Beam:");
		Assert.Contains("BoxCollider on; scripts [LightningBolt]", beam[0]);
		Assert.Contains("Target: active True; position (1.41, 0.00, 0.00)", output);
		Assert.Contains("colour RGBA(1.00, 0.00, 0.47, 1.00)", Play.Last(output, "Power Bar:"));
		Assert.Contains("BoxCollider off", beam[1]);
		Assert.Contains("BoxCollider on", beam[2]);
	}

	[Fact]
	public void EyeSpawnsFiveClonesCountedAsLivesAndClonesBoostForFree()
	{
		string output = Play.WithSkin(6000, new[] { "Next", "Next" }, "press \"Main Menu\"", "frames 2", "button Special", "frames 1", "show \"Power Bar/6\"",
			"frames 700", "show \"Power Bar\"", "button Boost", "show \"Power Bar\"", "collide Player \"Roboto(Clone)\"", "frames 2", "show");
		Assert.Contains("Life=6", output);
		Assert.Contains("6: active True", output);
		string[] bar = Play.All(output, "Power Bar:");
		// The bar must drop between 0.39 and 0.40 across one boost.
		Assert.InRange(Fill(bar[0]) - Fill(bar[1]), 0.39f, 0.40f);
		Assert.Contains("Life=5", Play.Last(output, "prefs:"));
	}

	/// <summary>
	/// Takes the five characters after "fill ", as in 0.682, and parses them with the invariant
	/// culture so the dot is read the same in any locale.
	/// </summary>
	static float Fill(string line) { return float.Parse(line.Split("fill ")[1].Substring(0, 5), System.Globalization.CultureInfo.InvariantCulture); }

	[Fact]
	public void LifeGivesTwoLivesAndABoostCubeCostsOne()
	{
		// Prefs must show Life=2 at first. After one hit, Life=1 with the run still going, and
		// after the next hit, GameOver=1. The same pattern repeats after a retry.
		string output = Play.WithSkin(12000, new[] { "Next", "Next", "Next" }, "press \"Main Menu\"", "frames 1020", "show", "collide \"BoostCube(Clone)\" Player", "frames 1", "show \"Heart 2\"",
			"collide Player \"Roboto(Clone)\"", "frames 1", "show", "press \"Retry Panel/Retry Button\"", "frames 125", "collide Player \"Roboto(Clone)\"", "frames 1", "show \"Power Bar/2\"",
			"frames 200", "collide Player \"Roboto(Clone)\"", "frames 1", "show");
		string[] prefs = Play.All(output, "prefs:");
		Assert.Contains("Life=2", prefs[0]);
		Assert.Contains("Heart 2: active False", output);
		Assert.Contains("GameOver=0 GameOverSpace=0 HighScore=2000 Life=1", prefs[1]);
		Assert.Contains("GameOver=1", prefs[2]);
		Assert.Contains("2: active False", output);
		Assert.Contains("GameOver=0 GameOverSpace=0 HighScore=2000 Life=1", prefs[3]);
		Assert.Contains("GameOver=1", prefs[4]);
	}

	[Fact]
	public void SlowMoSlowsTimeWhileHeldAndDrainsTheBar()
	{
		// Holding Special sets the time scale to 0.40 and adds a blur filter. Letting go brings it
		// back to 1, and pausing then sets it to 0.
		string output = Play.WithSkin(24100, new[] { "Previous", "Previous" }, "press \"Main Menu\"", "frames 2", "hold Special", "frames 10", "show \"Main Camera\"",
			"show \"Power Bar\"", "let Special", "frames 1", "show", "button Pause", "frames 5", "show");
		Assert.Contains("time: scale 0.40", output);
		Assert.Contains("CameraFilterPack_Blur_Focus]", output);
		Assert.Contains("fill 0.905", output);
		string[] time = Play.All(output, "time:");
		Assert.Contains("time: scale 1.00", time[time.Length - 2]);
		Assert.Contains("time: scale 0.00", time[time.Length - 1]);
	}

	[Fact]
	public void SkullRaisesTheShieldWhileHeldAndItDestroysARoboto()
	{
		// While Special is held, the Shield sprite shows and a Roboto contact destroys the Roboto
		// instead of ending the run. After release the Shield pref is 0.
		string output = Play.WithSkin(30000, new[] { "Previous" }, "press \"Main Menu\"", "frames 125", "hold Special", "frames 10", "show Player/Shield",
			"collide Player \"Roboto(Clone)\"", "frames 1", "show \"Roboto(Clone)\"", "let Special", "frames 10", "show");
		Assert.Contains("sprite on colour RGBA(1.00, 1.00, 1.00, 0.84)", Play.Last(output, "Shield:"));
		Assert.Contains("unknown object: Roboto(Clone)", output);
		Assert.Contains("GameOver=0", Play.Last(output, "prefs:"));
		Assert.Contains("Shield=0", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void PowerBarRefillsHalfAsFastForEye()
	{
		// Both runs refill for 60 frames after spending. The default bar must reach 0.705, while
		// the Eye bar reaches only 0.142.
		string fire = Play.Endless("button Boost", "frames 60", "show \"Power Bar\"");
		string eye = Play.WithSkin(6000, new[] { "Next", "Next" }, "press \"Main Menu\"", "frames 2", "button Special", "frames 60", "show \"Power Bar\"");
		Assert.Contains("fill 0.705", fire);
		Assert.Contains("fill 0.142", eye);
	}
}
