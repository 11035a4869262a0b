/*
 * Sets shared PlayerPrefs flags when certain spawned obstacles appear, and ends the run when a
 * circle obstacle reaches the BackRemover. Start picks its work from the object's name. Music
 * cubes raise PlatformUp or lower it after three seconds, rows hold RowSpawned for a few seconds,
 * and pyramids are marked triggered and recoloured. The crash path writes GameOver first, shows
 * the retry UI, then destroys the player, the remover and itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleCube : MonoBehaviour {

	/// <summary>
	/// Once true, OnTriggerEnter ignores this object.
	/// </summary>
	public bool Triggered;

	void Start()
	{
		if(this.gameObject.name == "MusicCubeTop(Clone)")
		{
			PlayerPrefs.SetInt("PlatformUp", 1);
		}
		else if(this.gameObject.name == "MusicCube(Clone)")
		{
			StartCoroutine("PlatformUPSet");
		}

		if(this.gameObject.name == "Row1(Clone)" || this.gameObject.name == "Row2(Clone)" || this.gameObject.name == "Row3(Clone)")
		{
			PlayerPrefs.SetInt("RowSpawned", 1);
			StartCoroutine("RowDisable");
		}

		if(this.gameObject.name == "Piramid3D" || this.gameObject.name == "Piramid3D(Clone)")
		{
			Triggered = true;
			this.gameObject.tag = "Cubes2";
			this.gameObject.GetComponent<MeshRenderer>().material = Resources.Load("neonPurp") as Material;
		}
		
	}
	public void TurnOn()
	{
		this.gameObject.GetComponent<MeshRenderer>().material = Resources.Load("TurnOn") as Material;
	}
	IEnumerator PlatformUPSet()
	{
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetInt("PlatformUp", 0);
	}
	IEnumerator RowDisable()
	{
		// Integer range, so the wait is 5, 6 or 7 seconds.
		yield return new WaitForSeconds(Random.Range(5,8));
		PlayerPrefs.SetInt("RowSpawned", 0);
	}
	void OnTriggerEnter(Collider col)
    {
    	if(col.gameObject.name == "BackRemover" && Triggered == false && PlayerPrefs.GetInt("GameOver") == 0)
    	{
			if(this.gameObject.name == "Circle3D" || this.gameObject.name == "Circle3D(Clone)")
			{
				// Setting GameOver first makes later BackRemover contacts skip this block and
				// halts scripts that check it, such as FinishDist.
				PlayerPrefs.SetInt("GameOver", 1);
				GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Crash Hit") as AudioClip);
				GameObject.Find("GUI Settings").transform.Find("Retry Panel").gameObject.SetActive(true);
				// Selections 0 and 100 get the high-score panel and stop score updates; every
				// other level shows a percentage.
				if(PlayerPrefs.GetInt("LvlSelected") == 0 || PlayerPrefs.GetInt("LvlSelected") == 100)
				{
					GameObject.Find("Score").transform.Find("HighScorePanel").gameObject.SetActive(true);
					GameObject.Find("Score Points").GetComponent<ScoreUpdate>().enabled = false;
				}
				else
				{
					GameObject.Find("Retry Panel").transform.Find("Percentage").gameObject.SetActive(true);
				}
				if(GameObject.Find("Player") != null)
				{
					Instantiate(Resources.Load("CrashParticles") as GameObject, GameObject.Find("Player").transform.position, GameObject.Find("Player").transform.rotation);
				}
				
				Destroy(GameObject.Find("Player"));
				Destroy(GameObject.Find("BackRemover"));
				Destroy(gameObject);
			}
		}
    }
}
