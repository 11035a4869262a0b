/*
 * Checks scenery and hazards: BoostCube, Roboto, portals and the lazer, background pieces, and
 * timed level sections. The frame counts place each script at a moment when the spawned object
 * exists.
 */
using Xunit;

public class WorldTests
{
	[Fact]
	public void BoostCubePushesOnlyOnceThePlayerIsInRangeAndEndsTheRunOnContact()
	{
		// The BoostCube stays still until a boost brings Player in range, then moves at -600 along
		// x. Its contact with Player removes it and ends the run.
		string output = Play.Endless("frames 250", "show \"BoostCube(Clone)\"", "button Boost", "frames 10", "show \"BoostCube(Clone)\"", "collide \"BoostCube(Clone)\" Player", "frames 1", "show \"BoostCube(Clone)\"");
		string[] cube = Play.All(output, "BoostCube(Clone):");
		Assert.Contains("velocity (0.00, 0.00, 0.00)", cube[0]);
		Assert.Contains("velocity (-600.00, 0.00, 0.00)", cube[1]);
		Assert.Contains("unknown object: BoostCube(Clone)", output);
		Assert.Contains("GameOver=1", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void RobotoJumpsAndAShotDestroysIt()
	{
		// At frame 200 the Roboto is moving up at 56. A Shot hitting it plays Point 8Bit then
		// Drop, removes the Shot and leaves an ExplodeFx.
		string output = Play.Endless("frames 200", "show \"Roboto(Clone)\"", "button Special", "collide \"Shot(Clone)\" \"Roboto(Clone)\"", "frames 1",
			"show \"Main Camera\"", "show \"Shot(Clone)\"", "show \"ExplodeFx(Clone)\"");
		Assert.Contains("velocity (0.00, 56.00, 0.00)", Play.Last(output, "Roboto(Clone):"));
		Assert.Contains("Point 8Bit, Drop", Play.Last(output, "Main Camera:"));
		Assert.Contains("unknown object: Shot(Clone)", output);
		Assert.Contains("ExplodeFx(Clone): active True", output);
	}

	[Fact]
	public void PortalButtonSwitchesTheLazerOffAndPortalXSwallowsCubes()
	{
		// A cube that enters PortalX's Portal is removed. The Player at Portal 1 swaps PortalBtn
		// for PortalBtnON, and 60 frames later the Electricity collider is off.
		string output = Play.Endless("frames 2110", "trigger \"Row2(Clone)/Cube 1\" \"PortalX(Clone)/Portal\"", "frames 1", "show \"Row2(Clone)/Cube 1\"",
			"frames 660", "trigger Player \"Lazer(Clone)/Portal 1\"", "frames 1", "show \"Lazer(Clone)/Portal 1/PortalBtnON\"", "show \"Lazer(Clone)/Portal 1/PortalBtn\"",
			"frames 60", "show \"Lazer(Clone)/Electricity\"", "show \"Lazer(Clone)/Electricity/Target\"");
		Assert.Contains("PortalBtnON: active True", output);
		Assert.Contains("PortalBtn: active False", output);
		Assert.Contains("BoxCollider off", Play.Last(output, "Electricity:"));
		Assert.Contains("Target: active True; position (3.00, -0.96, 2.00)", output);
		Assert.Contains("unknown object: Row2(Clone)/Cube 1", output);
	}

	[Fact]
	public void SceneryPiecesSetThemselvesUp()
	{
		// BgObj starts green and must show texture BgObj 0 by its last show. Two Circle3D lines
		// taken one frame apart must differ.
		string output = Play.Endless("frames 1", "show BgObj", "show ColorBG", "show \"GameObject/Box Outline\"", "show \"Boost Particles\"", "show \"MusicCube(Clone)\"", "show \"GUI Settings/GetReady\"",
			"frames 40", "show \"GUI Settings/GetReady\"", "show Camera/Spectrum", "frames 320", "show BgObj", "frames 960", "show \"Circle3D(Clone)\"", "frames 1", "show \"Circle3D(Clone)\"");
		Assert.Contains("colour RGBA(0.00, 1.00, 0.00, 1.00)", Play.All(output, "BgObj:")[0]);
		Assert.Contains("texture ColorBg 2", output);
		Assert.Contains("Box Outline: active True", output);
		Assert.Contains("Boost Particles: active True", output);
		Assert.Contains("velocity (9.00, 0.00, 0.00)", output);
		Assert.Contains("GetReady: active False", output);
		Assert.Contains("Spectrum: active True; position (0.00, -3.00, 10.00)", output);
		Assert.Contains("texture BgObj 0", Play.Last(output, "BgObj:"));
		Assert.NotEqual(Play.All(output, "Circle3D(Clone):")[0], Play.All(output, "Circle3D(Clone):")[1]);
	}

	[Fact]
	public void LevelSectionsComeOneEvery8Point8Seconds()
	{
		// Lvl 3 is pressed before Lvl 1, and level 1 is the one that opens. Its Section B stays
		// inactive until 528 frames later.
		string output = Play.Run("frames 1", "press \"Main Menu/Lvl 3\"", "press \"Main Menu/Lvl 1\"", "frames 1", "show \"LvlsHolder/1/Section A\"", "show \"LvlsHolder/1/Section B\"", "frames 528", "show \"LvlsHolder/1/Section B\"");
		Assert.Contains("Section A: active True", output);
		Assert.Contains("Section B: active False", output);
		Assert.Contains("Section B: active True", Play.Last(output, "Section B:"));
	}
}
