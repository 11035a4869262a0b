/*
 * Schedules repeating spawns of prefabs loaded from Resources. On level 0 (the LvlSelected pref)
 * it spawns obstacles every 1.5 seconds and blocks every 8.8 seconds; on every level it spawns a
 * Roboto every 3.2 seconds. InvokeRepeating calls methods by their string names, so renaming an
 * Instatiate method stops its spawns without a compile error.
 */
using UnityEngine;

public class Spectrum : MonoBehaviour
{
	
		private void Start ()
		{
				if (PlayerPrefs.GetInt ("LvlSelected") == 0) {
						// The obstacle spawns start after 0.75 seconds, while the blocks and
						// enemies start at time 0.
						StartInvokes (); 
						InvokeRepeating ("InstatiateBlocks", 0.0f, 8.8f);
				}
				InvokeRepeating ("InstatiateEnemy", 0.0f, 3.2f);
		}
	
		public void StartInvokes ()
		{
				InvokeRepeating ("InstatiateCube", 0.75f, 1.5f);
		}
	
		public void InstatiateBlocks ()
		{
				// Range(0, 4) yields 0 to 3, so MusicCube has a 2 in 4 chance and each top variant
				// has 1 in 4.
				int randomNumBlock = Random.Range (0, 4);
		
				if (randomNumBlock == 0 || randomNumBlock == 1) {
						GameObject block1 = GameObject.Instantiate (Resources.Load ("MusicCube") as GameObject, new Vector3 (27.5f, -2, 2), Quaternion.identity) as GameObject;
						// Each of these prefabs must carry a DestroyObjectSec component, because
						// GetComponent returns null without it and setting enabled would throw.
						block1.GetComponent<DestroyObjectSec> ().enabled = true;
				} else if (randomNumBlock == 2) {
						GameObject block2 = GameObject.Instantiate (Resources.Load ("MusicCubeTop2") as GameObject, new Vector3 (27.5f, -1.25f, 2), Quaternion.identity) as GameObject;
						block2.GetComponent<DestroyObjectSec> ().enabled = true;
				} else {
						GameObject block3 = GameObject.Instantiate (Resources.Load ("MusicCubeTop") as GameObject, new Vector3 (27.5f, -1.25f, 2), Quaternion.identity) as GameObject;
						block3.GetComponent<DestroyObjectSec> ().enabled = true;
				}
		}

		public void InstatiateCube ()
		{
				float[] spectrum = new float[256];
				AudioListener.GetSpectrumData (spectrum, 0, FFTWindow.Rectangular);
		
				// Range(0, 9) yields 0 to 8, and each value selects one case below.
				int randomNumObs = Random.Range (0, 9);
	
				// Nothing spawns unless both the level and the RowSpawned pref are 0. When
				// PlatformUp is nonzero, rolls 2, 4 and 6 also spawn nothing: roll 2 fails the
				// first test and matches no later case.
				if (PlayerPrefs.GetInt ("LvlSelected") == 0 && PlayerPrefs.GetInt ("RowSpawned") == 0) {
						if ((randomNumObs == 0) || (randomNumObs == 1) || (randomNumObs == 2 && PlayerPrefs.GetInt ("PlatformUp") == 0)) {
								// Obstacles appear 3 units to the right of this object's x, at a
								// fixed z of 2.
								GameObject newCubeTrian = GameObject.Instantiate (Resources.Load ("Piramid3D") as GameObject, new Vector3 (transform.position.x + 3.0f, Random.Range (0.15f, 0.5f), 2.0f), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
								newCubeTrian.GetComponent<DestroyObjectSec> ().enabled = true;
						} else if (randomNumObs == 3) {
								GameObject newCubeCircle = GameObject.Instantiate (Resources.Load ("Circle3D") as GameObject, new Vector3 (transform.position.x + 3.0f, Random.Range (1.0f, 2.5f), 2.0f), Quaternion.Euler (new Vector3 (0, 335, 0))) as GameObject;
								newCubeCircle.GetComponent<DestroyObjectSec> ().enabled = true;
						} else if (randomNumObs == 4 && PlayerPrefs.GetInt ("PlatformUp") == 0) {
								GameObject newCubeLifeBox = GameObject.Instantiate (Resources.Load ("BoostCube") as GameObject, new Vector3 (transform.position.x + 3.0f, Random.Range (0.15f, 0.5f), 2.0f), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
						} else if (randomNumObs == 5) {
								GameObject newLazer = GameObject.Instantiate (Resources.Load ("Lazer") as GameObject, new Vector3 (transform.position.x + 3.0f, Random.Range (0.15f, 0.5f), 2.0f), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
								newLazer.GetComponent<DestroyObjectSec> ().enabled = true;
						} else if (randomNumObs == 6 && PlayerPrefs.GetInt ("PlatformUp") == 0) {
								GameObject newPortal = GameObject.Instantiate (Resources.Load ("PortalX") as GameObject, new Vector3 (transform.position.x + 3.0f, 2.5f, 2.0f), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
								newPortal.GetComponent<DestroyObjectSec> ().enabled = true;
						} else if (randomNumObs == 7) {
								GameObject RowSpawn1 = GameObject.Instantiate (Resources.Load ("Row1") as GameObject, new Vector3 (transform.position.x + 3.0f, 2.5f, 2.0f), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
						} else if (randomNumObs == 8) {
								GameObject RowSpawn2 = GameObject.Instantiate (Resources.Load ("Row2") as GameObject, new Vector3 (transform.position.x + 3.0f, 2.5f, 2.0f), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
						}
				}
		}
	
		public void InstatiateEnemy ()
		{
				GameObject newCubeTrian = GameObject.Instantiate (Resources.Load ("Roboto") as GameObject, new Vector3 (transform.position.x + 3.0f, Random.Range (0f, 1f), 2.0f), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
		}
}
