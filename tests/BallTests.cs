/*
 * Drives scene 1 through Play.Run with host command lines (frames, show, down, up, mouse, trigger,
 * collide, click) and checks the text that comes back. Each test starts its own run and advances
 * frames so timed objects appear. It reports presses and contacts by object name or path, then
 * asserts on the show lines and on refusal or unknown-object lines.
 */
using Xunit;

public class BallTests
{
	/// <summary>
	/// Every test plays scene index 1; the returned string holds all output lines, refusals and
	/// unknown-object reports included.
	/// </summary>
	static string Balls(params string[] lines) { return Play.Run(1, lines); }

	/// <summary>
	/// The EndPoint of Ball A's line entering Ball B's trigger is what links the two balls in the
	/// tests below.
	/// </summary>
	const string Link = "trigger \"Ball A/Line Renderer/EndPoint\" \"Ball B\"";

	[Fact]
	public void BallsSpawnOnASideMovingAndTheirColliderComesOnAfterPointFourSeconds()
	{
		string output = Balls("show \"Ball A\"", "frames 25", "show \"Ball A\"");
		// Velocity (-1.41, -1.41) is a speed of 2 along the diagonal, since 2/√2 ≈ 1.41; the
		// collider shows off at first and on after 25 frames.
		Assert.Contains("position (1.50, 2.87, 0.00); rotation (0.00, 0.00, 0.00, 1.00); velocity (-1.41, -1.41); CircleCollider2D off", output);
		Assert.Contains("CircleCollider2D on", Play.Last(output, "Ball A:"));
	}

	[Fact]
	public void PressingABallShowsALineThatFollowsThePointerUntilLetGo()
	{
		string output = Balls("down \"Ball A\"", "up", "frames 30", "mouse 1200 700", "down \"Ball A\"", "frames 2", "show \"Ball A/Line Renderer\"", "show \"Ball A/Line Renderer/EndPoint\"",
			"up", "frames 1", "show \"Ball A/Line Renderer\"");
		// The first press comes before the collider is on, so it is refused; after 30 frames the
		// second press is taken.
		Assert.Contains("press refused: Ball A has its collider off", output);
		Assert.Contains("Line Renderer: active True", output);
		// For a camera at x and y 0 with size 5 on a 1920x1080 screen, pixel (1200, 700) maps to
		// (0.125·10·16/9, 0.148·10) = (2.22, 1.48).
		Assert.Contains("EndPoint: active True; position (2.22, 1.48, 0.00)", output);
		Assert.Contains("Line Renderer: active False", Play.Last(output, "Line Renderer:"));
	}

	[Fact]
	public void TheLinesEndEnteringTheOtherBallLinksThem()
	{
		string output = Balls("frames 30", "down \"Ball A\"", "frames 2", Link, "frames 1", "show BallOther", "show \"Ball A\"", "show SpikeDown", "frames 15", "show SpikeDown", "frames 50", "show SpikeDown");
		Assert.Contains("Score=1", output);
		Assert.Contains("Connecting=1", output);
		Assert.Contains("velocity (0.00, 0.24)", Play.Last(output, "BallOther:"));
		Assert.Contains("velocity (0.00, -0.26)", Play.Last(output, "Ball A:"));
		string[] spikes = Play.All(output, "SpikeDown:");
		Assert.Contains("position (0.28, -5.00, 10.00)", spikes[0]);
		Assert.Contains("scripts [SpikeMove, DestroyObjectSec]", spikes[0]);
		Assert.Contains("position (0.28, -5.06, 10.00)", spikes[1]);
		// Fifteen frames move SpikeDown from y -5.00 to -5.06; fifty more and it no longer shows.
		Assert.DoesNotContain("position (0.28,", spikes[2]);
	}

	[Fact]
	public void MeetingCollidersLeaveAnOutlineRemoveTheOtherBallAndSpawnANewOne()
	{
		string output = Balls("frames 30", "down \"Ball A\"", "frames 2", Link, "frames 1", "trigger \"Ball A/BallCollider\" \"BallOther/BallCollider\"", "frames 1",
			"show \"Ball Outline(Clone)\"", "show \"Ball Player(Clone)\"", "show BallOther", "frames 7", "show BallOther");
		Assert.Contains("Ball Outline(Clone): active True; position (1.50, 1.18, 0.00)", output);
		Assert.Contains("Ball Player(Clone): active True", output);
		Assert.Contains("BallOther: active True", output);
		// BallOther still shows one frame after the colliders meet, but is unknown seven frames
		// later.
		Assert.Contains("unknown object: BallOther", output);
		Assert.Contains("Connecting=0", Play.Last(output, "prefs:"));
	}

	[Fact]
	public void ASpikeHittingABallShowsTheRetryPanelAndRetryReloads()
	{
		string output = Balls("frames 60", "collide SpikeDown \"Ball A\"", "frames 40", "collide SpikeDown \"Ball A\"", "frames 1", "show \"Ball A\"", "show \"GUI Settings/Retry Panel\"",
			"show \"Ball Outline(Clone)\"", "click Retry", "show \"Ball A\"", "show \"GUI Settings/Retry Panel\"");
		// At frame 60 the spike's collider is still off; 40 frames on, the same contact goes
		// through and removes Ball A.
		Assert.Contains("contact refused: SpikeDown has its collider off", output);
		Assert.Contains("unknown object: Ball A", output);
		Assert.Contains("Retry Panel: active True", output);
		Assert.Contains("Ball Outline(Clone): active True", output);
		// Clicking Retry brings Ball A back and hides the panel again.
		Assert.Contains("Ball A: active True", output);
		Assert.Contains("Retry Panel: active False", Play.Last(output, "Retry Panel:"));
	}

	[Fact]
	public void TheBouncerRemovesABallItHits()
	{
		string output = Balls("frames 46", "collide Bouncer \"Ball B\"", "frames 1", "show \"Ball B\"", "show \"CrashParticles(Clone)\"", "show \"Main Camera\"");
		Assert.Contains("unknown object: Ball B", output);
		Assert.Contains("CrashParticles(Clone): active True", output);
		Assert.Contains("Crash Hit", Play.Last(output, "Main Camera:"));
	}

	[Fact]
	public void SpikesComeOnEveryEdgeAndSlideIn()
	{
		string output = Balls("frames 29", "show SpikeUp", "frames 1", "show SpikeUp", "show SpikeDown", "show SpikeLeft", "show SpikeRight", "frames 30", "show SpikeUp");
		Assert.Contains("unknown object: SpikeUp", output);
		// SpikeUp is unknown at frame 29, appears at y 5.00 on frame 30, then slides down to 4.93
		// over 30 more frames.
		Assert.Contains("SpikeUp: active True; position (-2.23, 5.00, 10.00)", output);
		Assert.Contains("SpikeDown: active True", output);
		Assert.Contains("SpikeLeft: active True", output);
		Assert.Contains("SpikeRight: active True", output);
		Assert.Contains("position (-2.23, 4.93, 10.00)", Play.Last(output, "SpikeUp:"));
	}
}
