/*
 * On start, parents this object under the scene object named "GameObject" if it is a Box Outline
 * or its clone. Otherwise it goes under the first object found named "HexagonCube(Clone)".
 */
using UnityEngine;

public class ChildOfBox : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		GameObject Stuff = GameObject.Find ("GameObject");
		GameObject Hex = GameObject.Find ("HexagonCube(Clone)");
		
		if (gameObject.name == "Box Outline" || gameObject.name == "Box Outline(Clone)") {
			transform.parent = Stuff.transform;
		} else {
			transform.parent = Hex.transform;
		}
	}
}
