/*
 * Each physics step sets the body's x speed to forwardMovementSpeed and keeps its y and z speeds.
 */
using UnityEngine;

public class Forwardpush : MonoBehaviour {

	public float forwardMovementSpeed = 9f;
	void FixedUpdate () {
		
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		velocity.x = forwardMovementSpeed;
		GetComponent<Rigidbody>().velocity = velocity;

	}
}
