/*
 * Once time seconds have passed since start, the object is deactivated if Disable is true and
 * destroyed otherwise.
 */
using UnityEngine;
using System.Collections;

public class DestroyObjectSec : MonoBehaviour {

	public bool Disable;

	public float time = 1;



	// Use this for initialization
	void Start () {

		if(Disable == true) {
			StartCoroutine("DisableYield");
		}else {
			Destroy (gameObject, time);
		}
	
	}

	IEnumerator DisableYield() {
		yield return new WaitForSeconds (time);
		gameObject.SetActive (false);
	}
}
