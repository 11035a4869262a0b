/*
 * Deactivates the object time seconds after each enable, so every re-enable shows it only briefly.
 */
using UnityEngine;
using System.Collections;

public class DisableAtStart : MonoBehaviour {

	public float time = 0.6f;
	// Use this for initialization
	void OnEnable () {
		StartCoroutine("DisableObj");
	}

	IEnumerator DisableObj() {

		yield return new WaitForSeconds (time);
		gameObject.SetActive (false);
	}
}
