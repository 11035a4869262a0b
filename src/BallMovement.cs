/*
 * Launches a ball from one of four random start offsets along a diagonal, and shows its child
 * "Line Renderer" while the player presses on it. It shares state with other scripts through the
 * PlayerPrefs keys "Connecting" and "Connected". Start clears Connecting at once and clears
 * Connected after 0.13 seconds. A press activates the line only while both keys are 0.
 */
using UnityEngine;
using System.Collections;


public class BallMovement : MonoBehaviour {

	Rigidbody2D ballRB;

	public float Speed = 2.0f;

	int position;

	Vector2 dir;

	bool MouseDown;

	void Start () {
		PlayerPrefs.SetInt ("Connecting", 0);
		StartCoroutine("DisableTrail");

		ballRB = gameObject.GetComponent<Rigidbody2D> ();

		// Range(0,4) yields 0 to 3. For example, 0 moves the ball 1.5 units right and aims it up
		// and left, while 3 moves it right and higher and aims it down and left, so each case
		// heads back across the centre.
		position = Random.Range (0,4);

		if (position == 0) {
			dir = new Vector2 (-1, 1).normalized;
			ballRB.transform.Translate (new Vector2 (1.5f, Random.Range (-0.6f, 0.8f)));
		} else if (position == 1) {
			dir = new Vector2 (1, -1).normalized;
			ballRB.transform.Translate (new Vector2 (-1.5f, Random.Range (1.2f, 2.4f)));

	} else if (position == 2) {
			dir = new Vector2 (1, 1).normalized;
			ballRB.transform.Translate (new Vector2 (-1.5f, Random.Range (-0.6f, 0.8f)));
		} else {
			dir = new Vector2 (-1, -1).normalized;
			ballRB.transform.Translate (new Vector2 (1.5f, Random.Range (1.2f, 2.4f)));
		}
		if (PlayerPrefs.GetInt ("Connecting") != 1) {
			GetComponent<Rigidbody2D> ().velocity = dir * Speed;
		}

		// The CircleCollider2D is switched on only after 0.4 seconds, so the ball cannot collide
		// while it is still being placed.
		StartCoroutine("EnableCollider");
	}

	IEnumerator DisableTrail () {

		yield return new WaitForSeconds (0.13f);	
		PlayerPrefs.SetInt ("Connected", 0);

	}

	void OnCollisionEnter2D(Collision2D col) {
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("ButtonTap") as AudioClip, 0.6f);
	}

	void OnMouseDown () {
		MouseDown = true;
	}

	void Update () {
		
		// MouseDown is set by OnMouseDown only when the press lands on this object's collider, so
		// presses elsewhere are ignored.
		if (Input.GetMouseButtonDown(0) && MouseDown == true) {
			if (PlayerPrefs.GetInt ("Connecting") == 0) {
				if (PlayerPrefs.GetInt ("Connected") == 0) {
					transform.Find ("Line Renderer").gameObject.SetActive (true);
				}
			}
		}

		if (PlayerPrefs.GetInt ("Connected") == 1) {
			transform.Find ("Line Renderer").gameObject.SetActive (false);
		}

		// Releasing the button clears MouseDown and hides the line unless a connection is in
		// progress.
		if (Input.GetMouseButton(0) == false) {
			MouseDown = false;

			if (gameObject.transform.Find ("Line Renderer") != null) {
				if (PlayerPrefs.GetInt ("Connecting") == 0) {
					gameObject.transform.Find ("Line Renderer").gameObject.SetActive (false);
				}

			}

		}
				

	}



	IEnumerator EnableCollider () {


		yield return new WaitForSeconds (0.4f);	

		GetComponent<CircleCollider2D> ().enabled = true;

	}

}
