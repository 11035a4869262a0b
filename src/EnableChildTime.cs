/*
 * Activates this object's children one at a time in order, the first at once and each next one
 * time seconds later. The repeat is cancelled on the first tick after all are active.
 */
using UnityEngine;

public class EnableChildTime : MonoBehaviour {


	public float time = 8.8f;

	int sibling = 0;


	void OnEnable () {

		// Reset on every enable, so re-enabling starts again from the first child.
		sibling = 0;

		InvokeRepeating ("Enable", 0, time);

	}



	void Enable () {

		if (sibling < transform.childCount) {
			transform.GetChild(sibling).gameObject.SetActive(true);

			sibling = sibling + 1;
		}else {
			CancelInvoke();
		}
	}
}
