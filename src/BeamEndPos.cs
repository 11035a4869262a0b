using UnityEngine;

public class BeamEndPos : MonoBehaviour {


	// Use this for initialization
	void OnEnable () 
	{
		transform.position = new Vector3 (0, transform.root.transform.position.y, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Eases toward x = 9 at the root's height, covering 2.5 × deltaTime of the gap each frame.
		transform.position = Vector3.Lerp( transform.position, new Vector3 (9.0f, transform.root.transform.position.y, transform.position.z), Time.deltaTime * 2.5f);
	}
}
