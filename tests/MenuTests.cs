/*
 * Checks menu screens: the tutorial bubble steps and the Help replay, the score labels after game
 * over, and pause and continue.
 */
using Xunit;

public class MenuTests
{
	const string Bubble = "press \"Main Menu/Tutorial/Tutorial Bubble\"";

	[Fact]
	public void TutorialStepsToEnjoyAndHelpReplaysIt()
	{
		// Six bubble presses move the text from the greeting to Enjoy! and turn the Player's
		// animator off. Help then starts the text over.
		string output = Play.Run(Bubble, "show \"Tutorial Bubble/Tutorial\"", Bubble, Bubble, Bubble, Bubble, Bubble, "show \"Tutorial Bubble/Tutorial\"", "show Player",
			"press \"Main Menu/Help\"", "show \"Tutorial Bubble/Tutorial\"");
		string[] texts = Play.All(output, "Tutorial:");
		Assert.Contains("text \"i'm Mr . Dubstep\"", texts[0]);
		Assert.Contains("text \"Enjoy!\"", texts[1]);
		Assert.Contains("animator off", Play.Last(output, "Player:"));
		Assert.Contains("text \"i'm Mr . Dubstep\"", texts[2]);
	}

	[Fact]
	public void LabelsShowScoreBestPercentageAndDiamonds()
	{
		string output = Play.Endless("frames 125", "collide Player \"Roboto(Clone)\"", "frames 2", "show \"Score/Score Points\"", "show Score/Best", "show \"GUI Settings/Diamonds\"");
		Assert.Contains("text \"21\"", Play.Last(output, "Score Points:"));
		Assert.Contains("text \"Best 21\"", output);
		Assert.Contains("text \"2\"", Play.Last(output, "Diamonds:"));
	}

	[Fact]
	public void PauseStopsTimeAndContinueResumesIt()
	{
		string output = Play.Endless("frames 3", "button Pause", "frames 10", "show", "show \"GUI Settings/Pause\"", "press \"GUI Settings/Pause/Continue\"", "frames 1", "show", "show \"GUI Settings/Pause\"");
		// Time stays at 0.067 through ten paused frames. One frame after Continue it must be
		// 0.083, with the scale back at 1.
		Assert.Contains("time: scale 0.00 time 0.067", output);
		Assert.Contains("Pause: active True", output);
		Assert.Contains("time: scale 1.00 time 0.083", Play.Last(output, "time:"));
		Assert.Contains("Pause: active False", output);
	}
}
