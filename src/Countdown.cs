/*
 * Fills a progress image and a percentage label over the length of the main camera's music clip,
 * ticking ten times a second. OnEnable stores the clip length in PlayerPrefs both as a float and
 * as a truncated int. UpdateBar divides each 0.1 second tick by those values. Near the end,
 * Spectrum is disabled and the FinishLine is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Countdown : MonoBehaviour {

	float timer;
	float intTimer;
	// Use this for initialization
	void OnEnable () {

		timer = 0;
		intTimer = 0;
		InvokeRepeating ("UpdateBar", 0, 0.1f);

		float MusicDuration;
		MusicDuration = GameObject.Find ("Main Camera").GetComponent<AudioSource> ().clip.length;
		PlayerPrefs.SetFloat ("MusicDuration", MusicDuration);

		int MusicDurationInt;
		MusicDurationInt = (int)GameObject.Find ("Main Camera").GetComponent<AudioSource> ().clip.length;
		PlayerPrefs.SetInt ("MusicDurationInt", MusicDurationInt);
	}
	
	// Update is called once per frame
	void Update () {

		GetComponent<Image> ().fillAmount = timer;

		int Percentage;
		// The label uses the truncated duration, so it reaches 100 slightly early. For a 95.5
		// second clip it shows 100% after 95 seconds, when timer is about 0.995. InverseLerp then
		// holds it at 100.
		Percentage = System.Convert.ToInt32 (Mathf.InverseLerp (0, 1, intTimer) * 100);

		transform.Find ("Percentage").GetComponent<Text> ().text = Percentage + "%";
		PlayerPrefs.SetInt ("PercentageInt", Percentage);

		// timer passes 0.95 at 95% of the clip, for example after about 57 seconds of a 60 second
		// clip. After that this block repeats every frame.
		if (timer > 0.95f) {
			GameObject.Find ("Main Camera").GetComponent<Spectrum>().enabled = false;
			GameObject.Find ("Stuff").transform.Find ("FinishLine").gameObject.SetActive (true);
		}
		
	}

	void UpdateBar () {
		
		timer += 0.1f / PlayerPrefs.GetFloat ("MusicDuration");

		intTimer += 0.1f / PlayerPrefs.GetInt ("MusicDurationInt");
		
	}





}
