/*
 * Unparents this object at Start, keeping its world position, so it moves independently.
 */
using UnityEngine;

public class detachParent : MonoBehaviour {

	void Start () {
		gameObject.transform.parent = null;
	}
	
}
