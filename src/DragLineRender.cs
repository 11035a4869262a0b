using UnityEngine;

public class DragLineRender : MonoBehaviour {
	
	// Update is called once per frame
	void Update ()  {
		
		Vector3 mousePos = Input.mousePosition;
		mousePos = Camera.main.ScreenToWorldPoint (mousePos);
		// Flattened to z = 0 so the follower stays on the 2D game plane.
		mousePos.z = 0;
		transform.position = mousePos;
		
	}
}
