/*
 * Checks the skin shop: cycling through seven skins, locked and owned skins, buying with earned
 * diamonds, and refusing runs while an unbought skin is chosen. Next presses the panel's Next Skin
 * button.
 */
using System.Linq;
using Xunit;

public class ShopTests
{
	const string Next = "press \"Cube Panel/Next Skin\"";

	[Fact]
	public void NextAndPreviousCycleTheSevenSkins()
	{
		// Seven Next presses wrap back to the first skin's name. One Previous from there lands on
		// CharacterSelect=6, the last of the indexes 0 to 6.
		string output = Play.Run(Next, "frames 1", "show \"Bubble Text\"", "show PowerUpTxt", "show \"Cube Panel/Buble/Lock\"", "show \"TextName/Change/Text\"",
			Next, Next, Next, Next, Next, Next, "frames 1", "show \"Bubble Text\"", "press \"Cube Panel/Previous Skin\"", "frames 1", "show \"Bubble Text\"");
		string[] names = Play.All(output, "Bubble Text:");
		Assert.Contains("CharacterSelect=1", Play.All(output, "prefs:")[0]);
		Assert.Contains("text \"Buy for 25 Diamonds\"", names[0]);
		Assert.Contains("text \"Special: Shoot Beam\"", output);
		Assert.Contains("Lock: active True", output);
		Assert.Contains("text \"Buy Player\"", output);
		Assert.Contains("text \"Mr . Dubstep\"", names[1]);
		Assert.Contains("text \"Buy for 250 Diamonds\"", names[2]);
		Assert.Contains("CharacterSelect=6", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void AnUnboughtSkinShakesTheBubbleAndStartsNoRunUntilAnOwnedOneIsChosen()
	{
		// While the unbought skin is chosen, Lvl 1 is off screen and both Main Menu presses are
		// refused. After going back to the owned skin and pressing Change, the third press starts
		// a run with CharacterSelect=0.
		string output = Play.Run(Next, "press \"Main Menu\"", "press \"Main Menu/Lvl 1\"", "press \"TextName/Change\"", "show \"Cube Panel/Buble\"", "show TextName/Change",
			"press \"Main Menu\"", "press \"Cube Panel/Previous Skin\"", "press \"TextName/Change\"", "press \"Main Menu\"", "frames 2", "show Score");
		Assert.Contains("press refused: Main Menu/Lvl 1 is off screen", output);
		Assert.Contains("triggers [Scale]", output);
		Assert.Contains("Change: active True", output);
		Assert.Equal(2, output.Split("press refused: Main Menu is not").Length - 1);
		Assert.DoesNotContain("Skin1", output);
		Assert.Contains("Score: active True", output);
		Assert.Contains("CharacterSelect=0", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void EarnedDiamondsBuyASkinThatAnimatesItsTextures()
	{
		// 3100 frames earn enough to buy the skin one Next away. The purchase leaves Diamonds=1
		// and sets Skin1=1.
		string output = Play.WithSkin(3100, new[] { "Next" }, "show TextName/Select", "show Player", "show \"Main Camera\"");
		Assert.Contains("Diamonds=1 ", output);
		Assert.Contains("Skin1=1", output);
		Assert.Contains("Select: active True", output);
		Assert.Contains("texture EvilRobot", Play.Last(output, "Player:"));
		Assert.Contains("triggers [SkinsOff]", Play.Last(output, "Main Camera:"));
	}

	[Fact]
	public void TheFirstSkinIsOwnedAndSelectedForFree()
	{
		// Skin 0 needs no purchase: pressing Change swaps straight to Select.
		string output = Play.Run("press \"TextName/Change\"", "show TextName/Select", "show TextName/Change", "show \"Cube Panel\"");
		Assert.Contains("Select: active True", output);
		Assert.Contains("Change: active False", output);
		Assert.Contains("triggers [Next]", output);
	}
}
