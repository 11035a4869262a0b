// Scene 1, connect the balls, and its prefabs.
using UnityEngine;

public static partial class Program
{
	static void BallAssets()
	{
		// The ball's collider starts off and its mass is 0.001. Through the Rigidbody2D stub's
		// AddForce (force × 0.02 / mass), a force of (1, 0) therefore adds (20, 0) to its
		// velocity.
		var ball = Tagged(Make(null, "Ball Player", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(BallMovement)), "Ball");
		ball.GetComponent<CircleCollider2D>().enabled = false;
		ball.GetComponent<Rigidbody2D>().mass = 0.001f;
		// The line child is made inactive, so "1" and "EndPoint" stay inactive in the hierarchy
		// until it is turned on. Make places both at the ball's position.
		var line = Off(Make(ball, "Line Renderer", typeof(LineRenderer), typeof(LineDots)));
		Make(line, "1");
		Make(Make(line, "EndPoint", typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(EndMousePosition)), "2");
		Tagged(Make(ball, "BallCollider", typeof(CircleCollider2D), typeof(CollideCircles)), "BallCollider").GetComponent<CircleCollider2D>().enabled = false;
		Host.Resource("Ball Player", ball);
		Host.Resource("Ball Outline", Make(null, "Ball Outline", typeof(DestroyObjectSec)));
		var spike = Tagged(Make(null, "Spike", typeof(SpriteRenderer), typeof(PolygonCollider2D), typeof(SpikeMove), typeof(DestroyObjectSec)), "Spike");
		spike.GetComponent<PolygonCollider2D>().enabled = false;
		spike.GetComponent<DestroyObjectSec>().enabled = false;
		Host.Resource("Spike", spike);
	}

	static void ConnectBalls()
	{
		var camera = Tagged(Make(null, "Main Camera", typeof(Camera), typeof(AudioSource)), "MainCamera").GetComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		// Viewport x and y run from 0 to 1 across the camera's view, so these four points are the
		// midpoints of its sides. The z of 10 is the depth in front of the camera.
		foreach (var (name, x, y) in new[] { ("Left", 0f, 0.5f), ("Right", 1f, 0.5f), ("Top", 0.5f, 1f), ("Down", 0.5f, 0f) })
		{
			var edge = Make(null, name, typeof(RectTransform));
			edge.transform.position = camera.ViewportToWorldPoint(new Vector3(x, y, 10));
		}
		Make(null, "SpawnSpikes", typeof(SpawnSpikes));
		Make(null, "Cursor", typeof(DragLineRender));
		var bouncer = Make(null, "Bouncer", typeof(Rigidbody2D), typeof(PolygonCollider2D), typeof(SpikeBounce));
		bouncer.GetComponent<PolygonCollider2D>().enabled = false;
		Make(Off(Make(Make(null, "GUI Settings"), "Retry Panel")), "Retry", typeof(BoxCollider), typeof(RestartButton));
		// Each copy is made at (0, 1, 0) from the prefab registered in BallAssets. It is then
		// renamed from "Ball Player(Clone)" so that input lines can tell the two balls apart.
		foreach (var name in new[] { "Ball A", "Ball B" })
			Object.Instantiate(Resources.Load("Ball Player"), new Vector3(0, 1, 0), Quaternion.identity).name = name;
	}
}
