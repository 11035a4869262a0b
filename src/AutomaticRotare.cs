/*
 * Gives the object a random starting z angle from 0 to 360 degrees, then turns it around z every
 * frame by zSpeed degrees per second in the negative direction.
 */
using UnityEngine;

public class AutomaticRotare : MonoBehaviour {

	public bool reverseTrigger;

	public float zSpeed = 150;

	void Awake () {

		float value = Random.Range(0f, 360f);
		transform.eulerAngles = new Vector3(0, 0, value);
			
	}

	void Update () {

			transform.Rotate(transform.rotation.x, transform.rotation.y, -Time.deltaTime * zSpeed);
		}

}
