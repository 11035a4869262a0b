/*
 * Slides a spawned spike toward the UI edge that matches its name for 0.5 seconds, then turns its
 * collider on half a second later. When SpikeBackDown is set, the collider is turned off and the
 * spike eases to 0.35 units past that edge. Hitting a Spike destroys this spike; hitting a Ball
 * destroys the ball and shows the retry panel.
 */
using UnityEngine;
using System.Collections;

public class SpikeMove : MonoBehaviour
{
		public bool SpikeBackDown;
		public bool StartMove;

		private void Start ()
		{
				StartMove = true;
				SpikeBackDown = false;
				StartCoroutine (StopMoving ());
		}

		private void Update ()
		{
				// Edge targets sit 0.1 units inside the Left, Right, Top and Down RectTransforms.
				// These four objects must exist and be active, or Find returns null and these
				// lines throw.
				float SpLeft = GameObject.Find ("Left").GetComponent<RectTransform> ().position.x + 0.1f;
				float SpRight = GameObject.Find ("Right").GetComponent<RectTransform> ().position.x - 0.1f;
				float SpTop = GameObject.Find ("Top").GetComponent<RectTransform> ().position.y - 0.1f;
				float SpDown = GameObject.Find ("Down").GetComponent<RectTransform> ().position.y + 0.1f;
				
				if (gameObject.name == "SpikeDown" && StartMove) {
						// Lerp with deltaTime * 2.4 covers a fixed fraction of the remaining gap
						// each frame, about 4% at 60 fps, so the spike slows as it nears the edge
						// and never quite reaches it.
						transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, SpDown, 10), Time.deltaTime * 2.4f);
				}
				if (gameObject.name == "SpikeUp" && StartMove) {
						transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, SpTop, 10), Time.deltaTime * 2.4f);
				}
				if (gameObject.name == "SpikeRight" && StartMove) {
						transform.position = Vector3.Lerp (transform.position, new Vector3 (SpRight, transform.position.y, 10), Time.deltaTime * 2.4f);
				}
				if (gameObject.name == "SpikeLeft" && StartMove) {
						transform.position = Vector3.Lerp (transform.position, new Vector3 (SpLeft, transform.position.y, 10), Time.deltaTime * 2.4f);
				}

				// This runs regardless of StartMove and turns the collider off on every frame,
				// which overrides StopMoving if that coroutine turns it back on.
				if (SpikeBackDown) {
						GetComponent<PolygonCollider2D> ().enabled = false;
				
						if (gameObject.name == "SpikeDown") {
								transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, SpDown - 0.35f, 10), Time.deltaTime * 2.4f);
						}
						if (gameObject.name == "SpikeUp") {
								transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, SpTop + 0.35f, 10), Time.deltaTime * 2.4f);
						}
						if (gameObject.name == "SpikeRight") {
								transform.position = Vector3.Lerp (transform.position, new Vector3 (SpRight + 0.35f, transform.position.y, 10), Time.deltaTime * 2.4f);
						}
						if (gameObject.name == "SpikeLeft") {
								transform.position = Vector3.Lerp (transform.position, new Vector3 (SpLeft - 0.35f, transform.position.y, 10), Time.deltaTime * 2.4f);
						}
				}
		}

		IEnumerator StopMoving ()
		{
				yield return new WaitForSeconds (0.5f);
				StartMove = false;
				yield return new WaitForSeconds (0.5f);
				GetComponent<PolygonCollider2D> ().enabled = true;
		}
	
		private void OnCollisionEnter2D (Collision2D col)
		{
				// A Spike contact destroys this object, but the Ball check below still runs in the
				// same call.
				if (col.gameObject.tag == "Spike") {
						Destroy (gameObject);
				}
				if (col.gameObject.tag == "Ball") {
						Instantiate (Resources.Load ("Ball Outline") as GameObject, transform.position, transform.rotation);
						Destroy (col.gameObject);
						GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("Crash Hit") as AudioClip, 0.5f);
						// GUI Settings must be active for GameObject.Find to locate it, while
						// transform.Find can still reach an inactive Retry Panel child.
						GameObject.Find ("GUI Settings").transform.Find ("Retry Panel").gameObject.SetActive (true);
				}
		}
}
