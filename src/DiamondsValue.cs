using UnityEngine;
using UnityEngine.UI;

public class DiamondsValue : MonoBehaviour {
	


	
	// Update is called once per frame
	void Update () {

		// Reads the stored count every frame, showing 0 until Diamonds is set.
		GetComponent<Text> ().text = PlayerPrefs.GetInt ("Diamonds") + "";

	}
}
