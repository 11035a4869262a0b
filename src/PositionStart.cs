/*
 * Places the object at a random y between min and max at start.
 */
using UnityEngine;

public class PositionStart : MonoBehaviour
{
		public float min;
		
		public float max;
		
		private void Start ()
		{
				transform.position = new Vector3 (transform.position.x, Random.Range (min, max), transform.position.z);
		}
}
