/*
 * Drives an obstacle with one of three attack modes: rising, sliding left, or dropping from y 3.
 * It picks the mode at random, or takes it from the inspector when SetUp is true. Each frame it
 * measures the horizontal distance to the object named Player. Once close enough it latches
 * triggered and pushes its Rigidbody in its mode's direction every frame. Hitting the player costs
 * a life or ends the game. Hitting the floor in drop mode spawns crash effects and removes the
 * obstacle.
 */
using UnityEngine;

public class BoostAI : MonoBehaviour {

	public float Distance;
	public bool triggered;
	public bool up;
	public bool down;
	public bool left;
	public bool SetUp;
	// Use this for initialization
	void Start () {

		triggered = false;

		// Range(0,3) gives 0, 1 or 2: 0 sets up, 1 sets left, 2 sets down.
		int Pos = Random.Range (0,3);

		if (SetUp == false) {
			if (Pos == 0) {
				transform.rotation = Quaternion.Euler (0, 0, -90);
				GetComponent<Rigidbody>().useGravity = true;
				up = true;

			} else if (Pos == 1) {
				transform.rotation = Quaternion.Euler (0, 0, 0);
				GetComponent<Rigidbody>().useGravity = true;
				left = true;

			} else if (Pos == 2) {
				transform.rotation = Quaternion.Euler (0, 0, 90);
				transform.position = new Vector3 (transform.position.x, 3, transform.position.z);
				down = true;

			}
		}else {
			// With SetUp true, the inspector flags decide the pose. If several are set, up takes
			// precedence over left, and left over down.
			if(up == true){
				transform.rotation = Quaternion.Euler (0, 0, -90);
				GetComponent<Rigidbody>().useGravity = true;
				
			} else if (left == true ) {
				transform.rotation = Quaternion.Euler (0, 0, 0);
				GetComponent<Rigidbody>().useGravity = true;
				
			} else if (down == true) {
				transform.rotation = Quaternion.Euler (0, 0, 90);
				transform.position = new Vector3 (transform.position.x, 3, transform.position.z);
				
			}

		}

	}
	
	// Update is called once per frame
	void Update () {

		if (GameObject.Find ("Player") != null) {

			Vector2 A = new Vector2 (transform.position.x, 0);
			Vector2 B = new Vector2 (GameObject.Find ("Player").transform.position.x, 0);
			
			Distance = Vector2.Distance (A, B);

			// Left-moving obstacles trigger from farther away, under 3.8 units, than the others,
			// under 2. Start is the only place triggered is set back to false, so once set the
			// push repeats every frame.
			if (left) {
				if (Distance < 3.8f) {
					triggered = true;

				}
			}
			else if (Distance < 2) {	
				triggered = true;
			}

			if (triggered && up ) {
				GetComponent<Rigidbody>().AddForce(Vector3.up * 450);
			}

			if (triggered && down ) {
				GetComponent<Rigidbody>().AddForce(Vector3.down * 450);
			}

		if(triggered && left) {
				GetComponent<Rigidbody>().AddForce(Vector3.left * 3000);
			}


		}

	}
	void OnCollisionEnter (Collision col) {

		// In drop mode a Floor hit spawns crash particles with their Obstacle child active and an
		// EqulizerBomb at y -2, then removes this obstacle.
		if (col.gameObject.tag == "Floor" && down == true) {
			GameObject Bomb = Instantiate (Resources.Load ("CrashParticles") as GameObject, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
			Bomb.transform.Find ("Obstacle").gameObject.SetActive(true);
			GameObject EqBomb = Instantiate (Resources.Load ("EqulizerBomb") as GameObject, new Vector3 (transform.position.x, -2, transform.position.z), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
			
			Destroy (gameObject);
			
		}

		if (col.gameObject.name == "Player") {

			// With Life at 2 the player survives the hit. The second heart icon is hidden, and
			// Life drops to 1 on the component and in PlayerPrefs. Any other Life value ends the
			// game.
			if (col.gameObject.GetComponent<PlayerMovement> ().Life == 2) {
				GameObject.Find ("Heart 2").gameObject.SetActive (false);
				Instantiate(Resources.Load("ExplodeFx") as GameObject, transform.position, transform.rotation);
				GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot(Resources.Load("Point 8Bit") as AudioClip);
				GameObject.Find ("Main Camera").GetComponent<AudioSource> ().PlayOneShot(Resources.Load("Drop") as AudioClip);

				col.gameObject.GetComponent<PlayerMovement> ().Life = 1;
				PlayerPrefs.SetInt("Life", 1);
				Destroy (gameObject);
			} else {
				col.gameObject.GetComponent<PlayerMovement> ().GameOver ();
				Destroy (gameObject);
			}
		} else if( col.gameObject.tag != "Floor") {
			Instantiate(Resources.Load("CrashParticles") as GameObject, transform.position, transform.rotation);
			Destroy (gameObject);
		}

	}

}
