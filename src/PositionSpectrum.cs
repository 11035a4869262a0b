/*
 * Moves this object under the object named Camera at start; for the object named Spectrum it waits
 * 0.2 seconds, then sets a fixed world position and scale.
 */
using UnityEngine;
using System.Collections;

public class PositionSpectrum : MonoBehaviour
{
		private void Start ()
		{
				Transform Parent = GameObject.Find ("Camera").transform;
				gameObject.transform.parent = Parent;
			
				if (gameObject.name == "Spectrum") {
						StartCoroutine ("PosAfter");
				}
		}

		private IEnumerator PosAfter ()
		{
				yield return new WaitForSeconds (0.2f);
				Vector3 sPos = new Vector3 (0f, -3, 10);
				Vector3 sScale = new Vector3 (1.5f, 3, 1.0f);
				var Spectrum = GameObject.Find ("Spectrum").transform;
				Spectrum.transform.position = sPos;
				Spectrum.transform.localScale = sScale;
		}
}
