/*
 * Each frame while the GameOver pref is 0, this copies seven flags from a TexAnimHandler's Powers
 * array into static fields that other scripts can read without a reference. When the gamemanager
 * on the main camera reports GameStarted and the Eye flag is set, it counts objects tagged Player.
 * It stores that count in the Life pref and shows that many of the six children of Power Bar.
 */
using UnityEngine;

public class PlayerPower : MonoBehaviour
{
		public GameObject BeamPower;
		
		private bool refill = true;
		
		/// <summary>
		/// These are static, so every instance shares them and they are read as PlayerPower.Fire
		/// and so on; once GameOver is nonzero Update stops writing them, so they keep their last
		/// values.
		/// </summary>
		public static bool Fire;
		
		public static bool Beam;
		
		public static bool Eye;
		
		public static bool Life;
		
		public static bool SlowMo;
		
		public static bool Ufo;
		
		public static bool Skull;
		
		private void Update ()
		{
				if (PlayerPrefs.GetInt ("GameOver") == 0) {
						// Looks up the first active TexAnimHandler on every frame; its Powers
						// array must hold at least seven entries (indices 0 to 6) or the reads
						// below throw.
						bool[] powers = FindObjectOfType<TexAnimHandler> ().Powers;
						Fire = powers [0];
						Beam = powers [1];
						Eye = powers [2];
						Life = powers [3];
						// Indices follow the array's order, not the order the fields are declared
						// in: Ufo reads index 4 and SlowMo reads index 5.
						Ufo = powers [4];
						SlowMo = powers [5];
						Skull = powers [6];
					
						if (Camera.main.GetComponent<gamemanager> ().GameStarted && Eye) {
								var BallList = GameObject.FindGameObjectsWithTag ("Player");
								// The Life pref is overwritten with the ball count on every frame
								// this branch runs, so three Player objects give Life = 3.
								PlayerPrefs.SetInt ("Life", BallList.Length);
							
								// Children named 1 to 6 act as slots: for a count n from 1 to 6
								// the first n are shown and the rest hidden, so four balls show
								// slots 1 to 4 and hide 5 and 6. Power Bar must be active because
								// GameObject.Find skips inactive objects. transform.Find still
								// reaches inactive children, which lets a hidden slot be shown
								// again.
								if (BallList.Length == 1) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										} else if (BallList.Length == 2) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										} else if (BallList.Length == 3) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										} else if (BallList.Length == 4) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										} else if (BallList.Length == 5) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										} else if (BallList.Length == 6) {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (true);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (true);
										} else {
										GameObject.Find ("Power Bar").transform.Find ("1").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("2").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("3").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("4").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("5").gameObject.SetActive (false);
										GameObject.Find ("Power Bar").transform.Find ("6").gameObject.SetActive (false);
										}
						}
				}
		}
}
