/*
 * Keeps the first instance alive across scene loads and resets the Restart key once. Any later
 * instance destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class DontDestroySetUP : MonoBehaviour {

	/// <summary>
	/// Static, so the flag persists across scene loads for the whole run.
	/// </summary>
	private static bool created = false;
	
	private bool returnOther = false;

	void Awake () {
		if (!created) {
			// this is the first instance - make it persist
			DontDestroyOnLoad (this.gameObject);
			
			PlayerPrefs.SetInt ("Restart", 0);
			
			created = true;
		} else {
			returnOther = true;
			Destroy (this.gameObject);
		}

		if (returnOther) {
			return;
		}
	}
}
