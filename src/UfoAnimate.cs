/*
 * Drives a UFO that glides in, picks up the player and can then be steered. Start begins a loop of
 * seven textures and turns the capsule collider on after 1.4 s. While enter is true, FixedUpdate
 * slides the UFO toward x = -1.1. Once teleportSuck is true and a UfoTeleport child exists, the
 * teleport fades and DisableSuck hands control over. Holding the mouse then raises and tilts the
 * UFO, and releasing it lowers it. Hitting FinishLine completes the level. Hitting anything not
 * named Player ejects a fresh player and removes the UFO.
 */
using UnityEngine;
using System.Collections;
using System;

public class UfoAnimate : MonoBehaviour {
	/// <summary>
	/// Needs at least seven textures, because TextureChange reads indices 0 through 6.
	/// </summary>
	public Texture2D[] Ufo;
	/// <summary>
	/// Set by the first accepted climb input. Until then, releasing the mouse does nothing, so the
	/// UFO keeps its height before the first press.
	/// </summary>
	bool StartEngine;
	/// <summary>
	/// Nothing here clears this, so the texture loop runs for the object's whole life.
	/// </summary>
	bool turn = true;
	public bool enter = true;
	public bool teleportSuck;
	/// <summary>
	/// Makes the Power Bar removal and DisableSuck happen once, even though teleportSuck stays true
	/// over many physics steps.
	/// </summary>
	bool suckStarted;
	void Start () {
		StartCoroutine ("TextureChange");
		StartCoroutine ("EnableCollider");
	}
	IEnumerator EnableCollider(){
		// The collider is only turned on here, 1.4 s of scaled time after Start.
		yield return new WaitForSeconds (1.4f);
		GetComponent<CapsuleCollider> ().enabled = true;
	}
	/// <summary>
	/// A full cycle takes 7 × 0.05 = 0.35 s of scaled time before it wraps back to texture 0.
	/// </summary>
	IEnumerator TextureChange () {
		while (turn == true) {
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [0];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [1];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [2];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [3];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [4];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [5];
			yield return new WaitForSeconds (0.05f);
			GetComponent<MeshRenderer> ().material.mainTexture = Ufo [6];
		}
	}
	IEnumerator DisableSuck(){
		// WaitForSeconds uses scaled time, so at timeScale 1.5 the 1.5 s wait passes in about 1 s
		// of real time.
		Time.timeScale = 1.5f;
		yield return new WaitForSeconds (1.5f);
		enter = false;
		// Retagging means tag-based lookups for "Player" now match the UFO.
		gameObject.tag = "Player"; 
		teleportSuck = false;
		// Guarded because the child may already be gone, and calling .gameObject on a null Find
		// result would throw.
		if (transform.Find ("UfoTeleport")) {
			Destroy (transform.Find ("UfoTeleport").gameObject);
		}
	}
	IEnumerator PlayerEject () {
		GetComponent<MeshRenderer> ().enabled = false;
		GetComponent<CapsuleCollider> ().enabled = false;
		// Requires children named fx and Line. Otherwise .gameObject on a null Transform throws
		// and the coroutine stops before a new player spawns.
		Destroy (transform.Find ("fx").gameObject);
		Destroy (transform.Find ("Line").gameObject);
		Destroy (GameObject.Find ("Player"));
		// The new player spawns upside down at a fixed point. Its box collider stays off during
		// the first slow-motion phase. That phase is 0.4 scaled s at timeScale 0.5, about 0.8 s
		// real. The next is 0.4 s at 0.75, about 0.53 s real.
		GameObject Player = Instantiate (Resources.Load ("Player2") as GameObject, new Vector3 (-1.1f, 1.5f, 2f), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
		Player.GetComponent<BoxCollider> ().enabled = false;
		Player.GetComponent<Rigidbody> ().AddForce (Vector3.zero);
		Player.GetComponent<Rigidbody> ().AddForce (Vector3.up * 100);
		// The clone would otherwise be named "Player2(Clone)". Find("Player") and the name checks
		// in the collision handlers depend on this name.
		Player.name = "Player";
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds (0.4f);
		Time.timeScale = 0.75f;
		Player.GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.4f);
		Time.timeScale = 1f;
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}

	void OnCollisionEnter (Collision col) {
		if (!col.gameObject.name.Equals("Player") && !col.gameObject.name.Equals("FinishLine")) {
			Instantiate (Resources.Load ("UfoEnterance") as GameObject, transform.position, transform.rotation);
			StartCoroutine ("PlayerEject");
		} else if (col.gameObject.name.Equals("FinishLine")) {
			// Raises the unlocked level to one past the selected level. For example, selected 3
			// and unlocked 2 gives 4 ≥ 2, so unlocked becomes 4. Selected 1 and unlocked 5 gives 2
			// < 5, so it stays 5.
			PlayerPrefs.SetInt ("GameOver", 1);
			if (PlayerPrefs.GetInt ("LvlSelected") +1 >= PlayerPrefs.GetInt ("LvlUnlocked"))
				PlayerPrefs.SetInt ("LvlUnlocked", PlayerPrefs.GetInt ("LvlSelected") +1);
			PlayerPrefs.SetInt ("RestartNext", 1);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("Crash Hit") as AudioClip);
			// The panel is reached through GUI Settings because GameObject.Find skips inactive
			// objects. Once it is active, the plain Find("Retry Panel") calls below succeed.
			GameObject.Find ("GUI Settings").transform.Find ("Retry Panel").gameObject.SetActive (true);
			GameObject.Find ("Retry Panel").transform.Find ("Retry Button").transform.Find ("Txt1").GetComponent<UnityEngine.UI.Text> ().text = "Next";
			GameObject.Find ("Retry Panel").transform.Find ("Title").GetComponent<UnityEngine.UI.Text> ().text = "Level Complete";
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("BoostSFx") as AudioClip);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("MissionComplete") as AudioClip);
			Instantiate (Resources.Load ("CrashParticles") as GameObject, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
	/// <summary>
	/// Repeats the collision handling so trigger contacts and solid contacts have the same effect.
	/// </summary>
	void OnTriggerEnter (Collider col) {
		if (!col.gameObject.name.Equals("Player") && !col.gameObject.name.Equals("FinishLine")) {
			Instantiate (Resources.Load ("UfoEnterance") as GameObject, transform.position, transform.rotation);
			StartCoroutine ("PlayerEject");
		} else if (col.gameObject.name.Equals("FinishLine")) {
			PlayerPrefs.SetInt ("GameOver", 1);
			if (PlayerPrefs.GetInt ("LvlSelected") +1 >= PlayerPrefs.GetInt ("LvlUnlocked"))
				PlayerPrefs.SetInt ("LvlUnlocked", PlayerPrefs.GetInt ("LvlSelected") +1);
			PlayerPrefs.SetInt ("RestartNext", 1);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("Crash Hit") as AudioClip);
			GameObject.Find ("GUI Settings").transform.Find ("Retry Panel").gameObject.SetActive (true);
			GameObject.Find ("Retry Panel").transform.Find ("Retry Button").transform.Find ("Txt1").GetComponent<UnityEngine.UI.Text> ().text = "Next";
			GameObject.Find ("Retry Panel").transform.Find ("Title").GetComponent<UnityEngine.UI.Text> ().text = "Level Complete";
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("BoostSFx") as AudioClip);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot (Resources.Load ("MissionComplete") as AudioClip);
			Instantiate (Resources.Load ("CrashParticles") as GameObject, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	void FixedUpdate () {
		if (teleportSuck && transform.Find ("UfoTeleport")) {
			// Color.Lerp with t = deltaTime closes 2% of the remaining gap to transparent per step
			// at a 0.02 s physics step.
			transform.Find ("UfoTeleport").GetComponent<SpriteRenderer> ().color = Color.Lerp (transform.Find ("UfoTeleport").GetComponent<SpriteRenderer> ().color, new Color (0, 0, 0, 0), Time.deltaTime);
			transform.Find ("UfoTeleport").transform.Find ("Suck").GetComponent<ParticleSystem> ().enableEmission = false;
			if (!suckStarted) {
				suckStarted = true;
				Destroy (GameObject.Find ("Power Bar"));
				StartCoroutine ("DisableSuck");
			}
		}
		if (enter == true) {
			// With t = deltaTime × 2, each 0.02 s step moves 4% of the remaining distance toward x
			// = -1.1.
			transform.position = Vector3.Lerp (transform.position, new Vector3(-1.1f,transform.position.y,transform.position.z), Time.deltaTime * 2);
		} else {
			if (Input.GetMouseButton (0) && transform.position.y < 2.8f) {
				// Only presses above the bottom sixth of the screen count, for example y > 180 on
				// a 1080-pixel screen (integer division).
				if (Input.mousePosition.y > Screen.height / 6) {
					StartEngine = true;
					transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (new Vector3 (95, 270, 90)), Time.deltaTime );
					// The target 2.85 is above the 2.8 limit. Once the UFO passes 2.8, the descent
					// branch takes over, so holding the mouse keeps it hovering near 2.8.
					transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, 2.85f, transform.position.z), Time.deltaTime*2.75f);
				}
			} else if (StartEngine == true) {
				// On release, the UFO tilts back to 75° and sinks toward y = 0.25.
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (new Vector3 (75, 270, 90)), Time.deltaTime * 3f);
				transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, 0.25f, transform.position.z), Time.deltaTime*1.5f);
			}
		}
	}
}
