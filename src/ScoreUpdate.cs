/*
 * Resets the Score pref to zero on Awake, then each frame writes a pref into this object's Text,
 * chosen by the object's name: the percentage, the score, or the best score for the selected
 * level.
 */
using UnityEngine;

public class ScoreUpdate : MonoBehaviour
{
		private void Awake ()
		{
				PlayerPrefs.SetInt ("Score", 0);
		}

		private void Update ()
		{
				if (gameObject.name == "Percentage") {
						GetComponent<UnityEngine.UI.Text> ().text = PlayerPrefs.GetInt ("PercentageInt") + "%";
				} else if (gameObject.name == "Score Points") {
						GetComponent<UnityEngine.UI.Text> ().text = PlayerPrefs.GetInt ("Score") + string.Empty;
				} else {
						if (PlayerPrefs.GetInt ("LvlSelected") == 0) {
								GetComponent<UnityEngine.UI.Text> ().text = "Best " + PlayerPrefs.GetInt ("HighScore");
						} else {
								GetComponent<UnityEngine.UI.Text> ().text = "Extreme " + PlayerPrefs.GetInt ("HighScoreX");
						}
				}
		}
}
