/*
 * Launches the object diagonally at Speed from one of four random offsets and enables its
 * PolygonCollider2D after 0.75 seconds. Any collision plays a tap sound. A collision with a Ball
 * also spawns particles, plays a crash sound and destroys the ball.
 */
using UnityEngine;
using System.Collections;

public class SpikeBounce : MonoBehaviour
{
		private Rigidbody2D ballRB;
		private int position;
		private Vector2 dir;
		public float Speed = 2.0f;

		private void Start ()
		{
				ballRB = gameObject.GetComponent<Rigidbody2D> ();
				// Yields 0 to 3, and each case pairs a start offset with a diagonal heading. Case
				// 0, for example, shifts +1.5 along local x and heads up and to the left.
				position = Random.Range (0, 4);
			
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

				// The normalized direction keeps the speed equal to Speed along the diagonal: with
				// the default of 2, each axis gets about 1.41 units per second.
				GetComponent<Rigidbody2D> ().velocity = dir * Speed;
				StartCoroutine ("EnableCollider");
		}

		private void OnCollisionEnter2D (Collision2D col)
		{

				GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("ButtonTap") as AudioClip, 0.6f);
				if (col.gameObject.tag == "Ball") {
						Instantiate (Resources.Load ("CrashParticles") as GameObject, new Vector3 (transform.position.x, transform.position.y, 9), transform.rotation);
						GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("Crash Hit") as AudioClip, 0.6f);
						Destroy (col.gameObject);
				}
		}

		IEnumerator EnableCollider ()
		{ 
				yield return new WaitForSeconds (0.75f); 
				GetComponent<PolygonCollider2D> ().enabled = true;
		}
}
