/*
 * Spawns spikes from the Spike resource along all four screen edges, once 0.5 seconds after start
 * and again 0.2 seconds after Spawn is set. Each wave places the same random count of spikes on
 * every edge. Each spike gets a per-edge rotation and a per-edge name, which SpikeMove reads to
 * choose the direction it moves.
 */
using UnityEngine;
using System.Collections;

public class SpawnSpikes : MonoBehaviour
{
		public bool Spawn;

		private void Start ()
		{
				StartCoroutine ("StartSpawn");
		}

		public IEnumerator StartSpawn ()
		{
				yield return new WaitForSeconds (0.5f);
				// Random.Range with ints excludes the upper bound, so each edge gets 1, 2 or 3
				// spikes, which makes 4 to 12 spikes per wave.
				SpikesSpawn (Random.Range (1, 4));
		}

		public IEnumerator SpawnNow ()
		{
				yield return new WaitForSeconds (0.2f);
				SpikesSpawn (Random.Range (1, 4));
		}

		private void Update ()
		{
				// Clearing the flag in the same frame starts one wave per request; setting it
				// again before the 0.2 second delay ends starts a second, overlapping wave.
				if (Spawn) {
						StartCoroutine ("SpawnNow");
						Spawn = false;
				}
		}

		private void SpikesSpawn (int SpawnUnits)
		{
				Vector3 rightEdge = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0, 0));
				Vector3 leftEdge = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, 0));
				// downEdge uses the same viewport point as leftEdge; only its y is read.
				Vector3 downEdge = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, 0));
				Vector3 upEdge = Camera.main.ViewportToWorldPoint (new Vector3 (0, 1, 0));
			
				for (int i = 0; i < SpawnUnits; i++) {
						GameObject spike1 = Instantiate (Resources.Load ("Spike")) as GameObject;
						// The x range scales with screen width and is not centred: on a screen
						// 1080 pixels wide it runs from -4 to 5.4 world units.
						spike1.transform.position = new Vector3 (Random.Range (-1 * Screen.width / 270f, Screen.width / 200f), downEdge.y, 10f);
						spike1.name = "SpikeDown";
				}

				for (int i = 0; i < SpawnUnits; i++) {
						GameObject spike2 = Instantiate (Resources.Load ("Spike")) as GameObject;
						spike2.transform.position = new Vector3 (Random.Range (-1 * Screen.width / 270f, Screen.width / 200f), upEdge.y, 10f);
						spike2.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 180.0f));
						spike2.name = "SpikeUp";
				}

				for (int i = 0; i < SpawnUnits; i++) {
						GameObject spike3 = Instantiate (Resources.Load ("Spike")) as GameObject;
						spike3.transform.position = new Vector3 (rightEdge.x, Random.Range (-1 * Screen.height / 270f, Screen.height / 200f), 10f);
						spike3.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90f));
						spike3.name = "SpikeRight";
				}

				for (int i = 0; i < SpawnUnits; i++) {
						GameObject spike4 = Instantiate (Resources.Load ("Spike")) as GameObject;
						spike4.transform.position = new Vector3 (leftEdge.x, Random.Range (-1 * Screen.height / 270f, Screen.height / 200f), 10f);
						spike4.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, -90f));
						spike4.name = "SpikeLeft";
				}
		}
}
