/*
 * Checks the UFO skin, reached by three Previous steps: boarding it, riding it through a level,
 * and being thrown out as a new Player when it crashes.
 */
using Xunit;

public class UfoTests
{
	static readonly string[] Ufo = { "Previous", "Previous", "Previous" };

	[Fact]
	public void TheUfoGlidesInCarriesThePlayerRisesWhileHeldAndFinishesTheLevel()
	{
		// The first collide is refused while the plane's collider is off. Ninety frames later the
		// Player boards and its mesh is hidden. Holding the mouse down for 60 frames lifts the
		// plane from y 1.00 to 2.77.
		string output = Play.WithSkin(18000, Ufo, "frames 1", "press \"Main Menu/Lvl 1\"", "frames 2", "button Special", "collide Player \"UFO Plane\"", "frames 90",
			"collide Player \"UFO Plane\"", "frames 1", "show Player", "frames 120", "show \"UFO Plane\"", "mouse 960 900", "down", "frames 60", "show \"UFO Plane\"", "up",
			"frames 1600", "trigger \"UFO Plane\" Stuff/FinishLine", "show \"Retry Panel/Title\"");
		Assert.Contains("contact refused: UFO Plane has its collider off", output);
		Assert.Contains("MeshRenderer off", Play.Last(output, "Player:"));
		Assert.Contains("scripts [TexAnimHandler]", Play.Last(output, "Player:"));
		string[] ufo = Play.All(output, "UFO Plane:");
		Assert.Contains("position (-1.43, 1.00, 2.00)", ufo[0]);
		Assert.Contains("position (-1.43, 2.77, 2.00)", ufo[1]);
		Assert.Contains("text \"Level Complete\"", output);
		Assert.Contains("LvlUnlocked=2", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void ACrashEjectsANewPlayer()
	{
		// When the UFO hits a Roboto, the plane and the Player2 clone are gone and a Player with
		// PlayerMovement stands at y 1.50.
		string output = Play.WithSkin(18000, Ufo, "press \"Main Menu\"", "frames 125", "button Special", "frames 90", "collide Player \"UFO Plane\"", "frames 100",
			"collide \"UFO Plane\" \"Roboto(Clone)\"", "frames 200", "button Boost", "show Player", "show \"UFO Plane\"", "show \"Player2(Clone)\"");
		Assert.Contains("Player: active True; position (-1.10, 1.50, 2.00)", output);
		Assert.Contains("BoxCollider on; scripts [PlayerMovement, TexAnimHandler]", output);
		Assert.Contains("unknown object: UFO Plane", output);
		Assert.Contains("unknown object: Player2(Clone)", output);
	}
}
