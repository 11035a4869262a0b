/*
 * Moves a marker that sits two levels below a ball so it follows the mouse, until the marker
 * touches another ball and the two balls are linked. The first trigger with a "Ball" object sets
 * the shared Connecting flag and renames that ball BallOther. Update needs that name before it can
 * stop following the mouse and draw the link between the two balls.
 */
using UnityEngine;

public class EndMousePosition : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share it and it survives scene loads; Start clears it.
	/// </summary>
	public static bool Connecting = false;
	// Use this for initialization
	void Start () {
		Connecting = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Connecting == false){
			Vector3 mousePos = Input.mousePosition;
			// Screen coordinates are converted to world units, and z is then zeroed to keep the
			// marker on the 2D plane.
			mousePos = Camera.main.ScreenToWorldPoint(mousePos);
			mousePos.z = 0f;
			transform.position = mousePos;
			transform.parent.parent.transform.Find("Line Renderer").GetComponent<LineDots>().enabled = true;
		}
		else{
			transform.parent.parent.transform.Find("Line Renderer").GetComponent<LineDots>().enabled = false;
			// Both balls' line renderers get the same two endpoints, so the link shows from either
			// side.
			GameObject.Find("BallOther").transform.Find("Line Renderer").GetComponent<LineRenderer>().SetPosition(0, GameObject.Find("BallOther").transform.position);
			GameObject.Find("BallOther").transform.Find("Line Renderer").GetComponent<LineRenderer>().SetPosition(1, transform.parent.parent.gameObject.transform.position);
			transform.parent.parent.gameObject.transform.Find("Line Renderer").gameObject.GetComponent<LineRenderer>().SetPosition(0, transform.parent.parent.gameObject.transform.position);
			transform.parent.parent.gameObject.transform.Find("Line Renderer").gameObject.GetComponent<LineRenderer>().SetPosition(1, GameObject.Find("BallOther").transform.position);

		}
	}
	void OnTriggerEnter2D(Collider2D otherBall) 
	{
		if(otherBall.transform.tag == "Ball"){
			PlayerPrefs.SetInt("Connecting", 1);
			Connecting = true;
			GameObject[] spikes = GameObject.FindGameObjectsWithTag("Spike");
			foreach(GameObject spike in spikes)
        	{
				spike.GetComponent<SpikeMove>().SpikeBackDown = true;
				spike.GetComponent<DestroyObjectSec>().enabled = true;
			}
        	GameObject.Find("SpawnSpikes").GetComponent<SpawnSpikes>().Spawn = true;

			this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			otherBall.gameObject.name = "BallOther";
			otherBall.transform.Find("Line Renderer").gameObject.SetActive(false);
			otherBall.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
			transform.parent.parent.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);


			// Both velocities were just zeroed, then each ball is pushed toward the other: 13/1000
			// = 0.013 on this ball and 12.2/1000 = 0.0122 on the other.
			Vector2 directionf = (otherBall.transform.position - transform.parent.parent.gameObject.transform.position).normalized;

			transform.parent.parent.gameObject.GetComponent<Rigidbody2D>().AddForce(directionf * 13f/1000f);

			Vector2 directions = (transform.parent.parent.gameObject.transform.position - otherBall.transform.position).normalized;

			otherBall.GetComponent<Rigidbody2D>().AddForce(directions * 12.2f/1000f);

			otherBall.transform.Find("BallCollider").GetComponent<CircleCollider2D>().enabled = true;
			transform.parent.parent.gameObject.transform.Find("BallCollider").GetComponent<CircleCollider2D>().enabled = true;

			otherBall.transform.Find("BallCollider").gameObject.tag = "Untagged";
			// Each link adds one to the stored score.
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);

		}
	}

}
