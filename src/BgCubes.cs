/*
 * Gives a background mesh a random tint or texture at start, depending on whether it is named
 * "BgObj" or "ColorBG". When scroll is set, a BgObj scrolls its texture sideways. Its speed field
 * is used as the offset itself and grows by 1/8 per second. The texture is swapped at each whole
 * step.
 */
using UnityEngine;

public class BgCubes : MonoBehaviour {


	float texOffset = 1f;

	public float speed;

	public Texture[] BgsObj;

	 public Color[] startCol;

	public Texture[] ColorBgs;

	public bool scroll;
	// Use this for initialization
	void Start () {
	
		if (gameObject.name == "BgObj") {
			GetComponent<MeshRenderer> ().material.color = startCol [Random.Range (0, startCol.Length)];
		}else if(gameObject.name == "ColorBG") {
			// Values 0 to 2 out of five pick the first texture, so it is chosen 3 times in 5.
			// Otherwise the texture is picked uniformly from the others.
			int rand = Random.Range(0,5);

			if(rand == 0 ||rand == 1 || rand == 2){
				GetComponent<MeshRenderer> ().material.mainTexture = ColorBgs [0];
			}else {
				GetComponent<MeshRenderer> ().material.mainTexture = ColorBgs [Random.Range(1,ColorBgs.Length)];
			}

			if(		GetComponent<MeshRenderer> ().material.mainTexture == ColorBgs [2]){
				GetComponent<MeshRenderer>().material.mainTextureScale = new Vector2(8,6);
			}

		}
	
	}
	
	// Update is called once per frame
	void Update () {

		if (scroll == true) {

			if (gameObject.name == "BgObj") {



				speed = speed + Time.deltaTime / 8f;

				GetComponent<MeshRenderer> ().material.mainTextureOffset = new Vector2 (speed, 0f);

				// texOffset starts at 1, so the first swap happens when the offset passes 0.65,
				// then at 1.65, 2.65 and so on.
				if (texOffset - 0.35f < GetComponent<MeshRenderer> ().material.mainTextureOffset.x) {
					UpdateTex ();
					texOffset = texOffset + 1f;
				}


			} else {
				// Other objects only lower speed here; this class never applies that value to
				// them.
				speed = speed - Time.deltaTime/5f;
			}


		}
	}


	void UpdateTex() {
	
		GetComponent<MeshRenderer> ().material.mainTexture = BgsObj[Random.Range(0,BgsObj.Length)];
	}
}
