/*
 * While the GameOver preference is 0, eases this Image's fill toward full each frame, at half
 * speed when power slot 2 or 4 of TexAnimHandler is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBars : MonoBehaviour {

	void Update () {
		if (PlayerPrefs.GetInt ("GameOver") == 0) {
			bool[] Powers = FindObjectOfType<TexAnimHandler> ().Powers;
			if (Powers [2] || Powers [4]) {
				GetComponent<Image> ().fillAmount = Mathf.Lerp (GetComponent<Image> ().fillAmount, 1f, Time.deltaTime * 0.15f);
			} else {
				GetComponent<Image> ().fillAmount = Mathf.Lerp (GetComponent<Image> ().fillAmount, 1f, Time.deltaTime * 0.3f);
			}
		}
	}
}
