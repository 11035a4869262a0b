/*
 * When this trigger touches a collider tagged BallCollider, it marks the connection as made in
 * EndMousePosition.Connecting and in both PlayerPrefs keys, and plays a sound. It also shows the
 * other ball's line end point and spawns a new outline and player ball 0.01 seconds later.
 */
using UnityEngine;
using System.Collections;

public class CollideCircles : MonoBehaviour {


	void OnTriggerEnter2D(Collider2D otherBall) {
		if (otherBall.transform.tag == "BallCollider") {
			EndMousePosition.Connecting = false;

			PlayerPrefs.SetInt ("Connecting", 1);
			StartCoroutine ("Connected");
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("TapCollide") as AudioClip, 0.5f);
			PlayerPrefs.SetInt ("Connected", 1);

			otherBall.transform.parent.transform.Find ("Line Renderer").transform.Find ("EndPoint").GetComponent<SpriteRenderer> ().enabled = true;

			// The 0.12 second delay gives the 0.01 second spawn coroutine running on this object
			// time to finish before the parent is destroyed.
			Destroy (transform.parent.gameObject, 0.12f);

		}
	}

	IEnumerator Connected () {

		yield return new WaitForSeconds (0.01f);

		GameObject.Instantiate(Resources.Load("Ball Outline") as GameObject, transform.position, transform.rotation);
		GameObject.Instantiate(Resources.Load("Ball Player") as GameObject, new Vector3 (0, 1, 0), transform.rotation);
	}
}
