/*
 * Drives a seven-skin character picker: a one-hot flag array picks the current skin, a coroutine
 * swaps this object's main texture through that skin's frames, and per-frame code fills the shop
 * labels with the skin's special, name or price and lock state. NextSkin and PreviousSkin move the
 * flag one step around a ring of indices 0–6, save it under the PlayerPrefs key CharacterSelect,
 * and restart the coroutine so it enters the loop for the new flag. SelectSkin confirms an owned
 * skin, buys an affordable one by deducting Diamonds and setting its SkinN key to 1, or plays a
 * Scale animation when the balance is short. Awake sets the flags and starts the coroutine, whose
 * first pass restores the saved index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using WindowsInput;

public class TexAnimHandler : MonoBehaviour
{

	/// <summary>
	/// One flag per skin index; each animation loop in changeTexture rewrites the whole array so
	/// only the running skin's entry is true.
	/// </summary>
	public bool[] Powers = new bool[7];
	
	/// <summary>
	/// Frame sets read by changeTexture at fixed indices, so each array needs at least as many
	/// entries as its loop uses: EyeTexures 7, SmileTexures 2, Zombie 2, EvilSkull 2, Robot 3,
	/// Alein 6, EvilRobot 5.
	/// </summary>
	public Texture2D[] EyeTexures;
	public Texture2D[] SmileTexures;
	public Texture2D[] Zombie;
	public Texture2D[] EvilSkull;
	public Texture2D[] Robot;
	public Texture2D[] Alein;
	public Texture2D[] RetardRobot;
	public Texture2D[] EvilRobot;

	/// <summary>
	/// While true, a run of changeTexture only restores the saved skin index and relaunches itself;
	/// it is cleared after that first pass so later runs go straight to the animation loops.
	/// </summary>
	bool StartTexture = true;
	/// <summary>
	/// One-hot selection of the current skin, index 0–6; every if-else chain here expects exactly
	/// one entry true, and with none true Update, SelectSkin and the step methods do nothing and
	/// changeTexture ends.
	/// </summary>
	bool[] TextureAnim = new bool[7];

	void Awake()
	{
		// Powers starts from the static PlayerPower flags; these values last only until
		// changeTexture enters an animation loop.
		Powers[0]=PlayerPower.Fire;
		Powers[1]=PlayerPower.Beam;
		Powers[2]=PlayerPower.Eye;
		Powers[3]=PlayerPower.Life;
		Powers[4]=PlayerPower.Ufo;
		Powers[5]=PlayerPower.SlowMo;
		Powers[6]=PlayerPower.Skull;

		for (int i = 0;i < TextureAnim.Length; i++) {
			TextureAnim[i] = false;
		};

		// Default selection, replaced almost at once by the CharacterSelect value in
		// changeTexture's restoring pass.
		TextureAnim [0] = true;

		StartTexture = true;
		// StartCoroutine runs the coroutine up to its first yield before returning, so the saved
		// index is already in TextureAnim when Awake ends; starting it by name lets NextSkin and
		// PreviousSkin stop it with the string overload.
		StartCoroutine ("changeTexture");
	}

	/// <summary>
	/// Runs every frame: mirrors the player's texture onto shot objects and, while the shop's
	/// Bubble Text exists, rewrites the shop labels for the selected skin.
	/// </summary>
	void Update()
	{
		// Only objects named Shot or its instantiated clone copy the texture, so a shot shows
		// whatever frame the Player object currently displays.
		if ((this.gameObject.name == "Shot" || this.gameObject.name == "Shot(Clone)") && GameObject.Find ("Player") != null) {
			this.GetComponent<MeshRenderer> ().material.mainTexture = GameObject.Find ("Player").GetComponent<MeshRenderer> ().material.mainTexture;
		}
		// The shop UI is looked up by name each frame; this check on Bubble Text gates all of it,
		// so outside the shop the block is skipped.
		if (GameObject.Find ("Bubble Text") != null) {

			// Each branch writes the special-power label, then either the skin name with the lock
			// hidden and a Select label when SkinN is 1, or the price with the lock shown and a
			// Buy Player label. The prices match the deductions in SelectSkin, e.g. index 5 shows
			// 200 and costs 200.
			if (TextureAnim[5]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Slow Motion";
				if (PlayerPrefs.GetInt ("Skin5") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Invader";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 200 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			} else if (TextureAnim[4]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Call UFO";
				if (PlayerPrefs.GetInt ("Skin4") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Ayylien";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 150 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			} else if (TextureAnim [3]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Extra life";
				if (PlayerPrefs.GetInt ("Skin3") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Smiley";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 100 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			} else if (TextureAnim [2]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Spawn Eye Clones";
				if (PlayerPrefs.GetInt ("Skin2") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Eye";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 50 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			} else if (TextureAnim [1]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Shoot Beam";
				if (PlayerPrefs.GetInt ("Skin1") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Evil Robot";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 25 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			} else if (TextureAnim[0]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Shoot clones";
				GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Mr . Dubstep";
				GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
				GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
			} else if (TextureAnim [6]) {
				GameObject.Find("PowerUpTxt").GetComponent<Text>().text = "Special: Use Shield";
				if (PlayerPrefs.GetInt ("Skin6") == 1) {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Zombie";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (false);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Select";
				} else {
					GameObject.Find ("Bubble Text").GetComponent<Text> ().text = "Buy for 250 Diamonds";
					GameObject.Find ("Cube Panel").transform.Find ("Buble").transform.Find ("Lock").gameObject.SetActive (true);
					GameObject.Find ("TextName").transform.Find ("Change").transform.Find ("Text").GetComponent<Text> ().text = "Buy Player";
				}
			}
		}
	}

	/// <summary>
	/// For an owned skin, or one the Diamonds balance covers, it records ownership, deducts the
	/// price and plays the closing UI sequence; otherwise it triggers Scale on Buble. Example: with
	/// Diamonds 120 on index 3 (price 100), Skin3 becomes 1 and Diamonds 20; on index 4 (price 150)
	/// only Scale plays.
	/// </summary>
	public void SelectSkin(){
		if (TextureAnim[5]) {//Skin5
			if(PlayerPrefs.GetInt ("Skin5") == 1){
				// Closing sequence shared by every successful branch: hide the skin view, advance
				// the panel, show TextName's Select child, hide Change and re-enable the Main Menu
				// button. GameObject.Find returns only active objects, so Change must be active
				// when this runs.
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Change").gameObject.SetActive(false);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 200){
					PlayerPrefs.SetInt("Skin5" , 1);
					// The balance is read again and stored minus the price; the >= test above
					// means a balance of exactly 200 ends at 0 and never below.
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 200);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					// Too few Diamonds: nothing is saved and the selection stays as it is.
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		} else if (TextureAnim[4]) {//Skin4
			if(PlayerPrefs.GetInt ("Skin4") == 1){
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				GameObject.Find("Change").gameObject.SetActive(false);
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 150){
					PlayerPrefs.SetInt("Skin4" , 1);
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 150);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		} else if (TextureAnim[3]) {//Skin3
			if(PlayerPrefs.GetInt ("Skin3") == 1){
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				GameObject.Find("Change").gameObject.SetActive(false);
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 100){
					PlayerPrefs.SetInt("Skin3" , 1);
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 100);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		} else if (TextureAnim[2]) {//Skin2
			if(PlayerPrefs.GetInt ("Skin2") == 1){
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				GameObject.Find("Change").gameObject.SetActive(false);
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 50){
					PlayerPrefs.SetInt("Skin2" , 1);
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 50);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		} else if (TextureAnim[1]) {//Skin1
			if(PlayerPrefs.GetInt ("Skin1") == 1){
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				GameObject.Find("Change").gameObject.SetActive(false);
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 25){
					PlayerPrefs.SetInt("Skin1" , 1);
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 25);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		} else if(TextureAnim[0]){//Skin0
			GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
			GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
			GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
			GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
			GameObject.Find("Change").gameObject.SetActive(false);
		} else if(TextureAnim[6]){//Skin6
			if(PlayerPrefs.GetInt ("Skin6") == 1){
				GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
				GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
				GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
				GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				GameObject.Find("Change").gameObject.SetActive(false);
			}else{
				if(PlayerPrefs.GetInt("Diamonds") >= 250){
					PlayerPrefs.SetInt("Skin6" , 1);
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") - 250);
					GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("SkinsOff");
					GameObject.Find("Cube Panel").GetComponent<Animator>().SetTrigger("Next");
					GameObject.Find("TextName").transform.Find("Select").gameObject.SetActive(true);
					GameObject.Find("Change").gameObject.SetActive(false);
					GameObject.Find("Main Menu").GetComponent<Button>().enabled = true;
				}else{
					GameObject.Find("Buble").GetComponent<Animator>().SetTrigger("Scale");
				}
			}
		}	
	}

	/// <summary>
	/// Moves the selection forward around the ring 0→1→…→6→0 and saves it as CharacterSelect, the
	/// value changeTexture reads on a restoring pass. The else-if chain makes each call move
	/// exactly one step.
	/// </summary>
	public void NextSkin(){
		if (TextureAnim[5]) {
			TextureAnim[6] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 6);
			TextureAnim[5] = false;
		} else if (TextureAnim[4]) {
			TextureAnim[5] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 5);
			TextureAnim[4] = false;
		} else if (TextureAnim[3]) {
			TextureAnim[4] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 4);
			TextureAnim[3] = false;
		} else if (TextureAnim[2]) {
			TextureAnim[3] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 3);
			TextureAnim[2] = false;
		} else if (TextureAnim[1]) {
			TextureAnim[2] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 2);
			TextureAnim[1] = false;
		} else if (TextureAnim[0]) {
			TextureAnim[1] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 1);
			TextureAnim[0] = false;
		} else if (TextureAnim[6]) {
			TextureAnim[0] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 0);
			TextureAnim[6] = false;
		}

		// Stop and restart so the animation begins at the top of changeTexture; a running instance
		// only moves down its loops and could never come back to a lower index. Once the first
		// pass has cleared StartTexture, the new run skips the restore step.
		StopCoroutine("changeTexture");
		StartCoroutine ("changeTexture");
	}

	/// <summary>
	/// Mirror of NextSkin, stepping backward 6→5→…→0→6 and saving the new index.
	/// </summary>
	public void PreviousSkin(){
		if (TextureAnim[5]) {
			TextureAnim[4] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 4);
			TextureAnim[5] = false;
		} else if (TextureAnim[0]) {
			TextureAnim[6] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 6);
			TextureAnim[0] = false;
		} else if (TextureAnim[1]) {
			TextureAnim[0] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 0);
			TextureAnim[1] = false;
		} else if (TextureAnim[2]) {
			TextureAnim[1] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 1);
			TextureAnim[2] = false;
		} else if (TextureAnim[3]) {
			TextureAnim[2] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 2);
			TextureAnim[3] = false;
		} else if (TextureAnim[4]) {
			TextureAnim[3] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 3);
			TextureAnim[4] = false;
		} else if (TextureAnim[6]) {
			TextureAnim[5] = true;
			PlayerPrefs.SetInt("CharacterSelect" , 5);
			TextureAnim[6] = false;
		}

		StopCoroutine("changeTexture");
		StartCoroutine ("changeTexture");
	}

	/// <summary>
	/// A restoring pass (StartTexture true) rebuilds the one-hot flags from CharacterSelect and
	/// relaunches itself; an animation pass runs the while loop of the selected index, swapping the
	/// main texture on a fixed timetable until that flag clears.
	/// </summary>
	IEnumerator changeTexture()
	{
		if (StartTexture) {
			for (int i = 0; i < TextureAnim.Length; i++) {
				TextureAnim [i] = false;
			}

			// PlayerPrefs.GetInt returns 0 when the key is missing, so a first run shows skin 0; a
			// stored value outside 0–6 would throw here.
			TextureAnim [PlayerPrefs.GetInt("CharacterSelect")] = true;
			// Short pause before the relaunch; the new run sees StartTexture false and enters the
			// animation loops, while this run ends.
			yield return new WaitForSeconds (0.01f);
			StartTexture = false;
			StartCoroutine ("changeTexture");
		} else {
			// Loops are checked in index order and each tests its flag only at the top of a cycle,
			// so a cycle already begun finishes its frames. Index 0: waits 0.6, 0.8 and 0.8 s, 2.2
			// s per cycle over Robot frames 0–2.
			while (TextureAnim [0]) {
				// The inner loop leaves Powers one-hot at this skin's index; every loop below
				// repeats the pattern for its own index.
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[0]=true;
				}
				yield return new WaitForSeconds (0.6f);
				GetComponent<MeshRenderer> ().material.mainTexture = Robot [0];
				yield return new WaitForSeconds (0.8f);
				GetComponent<MeshRenderer> ().material.mainTexture = Robot [1];
				yield return new WaitForSeconds (0.8f);
				GetComponent<MeshRenderer> ().material.mainTexture = Robot [2];
			}

			// Index 1: five 0.13 s steps, 0.65 s per cycle over EvilRobot frames 0–4.
			while (TextureAnim [1]) {
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[1]=true;
				}
				yield return new WaitForSeconds (0.13f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilRobot [0];
				yield return new WaitForSeconds (0.13f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilRobot [1];
				yield return new WaitForSeconds (0.13f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilRobot [2];
				yield return new WaitForSeconds (0.13f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilRobot [3];
				yield return new WaitForSeconds (0.13f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilRobot [4];
			}

			// Index 2: seven 0.3 s steps, 2.1 s per cycle over EyeTexures frames 0–6.
			while (TextureAnim [2]) {
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[2]=true;
				}
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [0];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [1];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [2];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [3];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [4];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [5];
				yield return new WaitForSeconds (0.3f);
				GetComponent<MeshRenderer> ().material.mainTexture = EyeTexures [6];
			}

			// Index 3: two 0.4 s steps, 0.8 s per cycle alternating SmileTexures 0 and 1.
			while (TextureAnim [3]) {
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[3]=true;
				}
				yield return new WaitForSeconds (0.4f);
				GetComponent<MeshRenderer> ().material.mainTexture = SmileTexures [0];
				yield return new WaitForSeconds (0.4f);
				GetComponent<MeshRenderer> ().material.mainTexture = SmileTexures [1];
			}

			// Index 4: 0.6 s, five 0.23 s steps, then a 0.5 s hold on the last frame, 2.25 s per
			// cycle over Alein frames 0–5.
			while(TextureAnim [4]){
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[4]=true;
				}
				yield return new WaitForSeconds (0.6f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [0];
				yield return new WaitForSeconds (0.23f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [1];
				yield return new WaitForSeconds (0.23f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [2];
				yield return new WaitForSeconds (0.23f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [3];
				yield return new WaitForSeconds (0.23f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [4];
				yield return new WaitForSeconds (0.23f);
				GetComponent<MeshRenderer> ().material.mainTexture = Alein [5];
				yield return new WaitForSeconds (0.5f);
			}

			// Index 5: two 0.33 s steps, 0.66 s per cycle alternating EvilSkull 0 and 1.
			while (TextureAnim[5]){
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[5]=true;
				}
				yield return new WaitForSeconds (0.33f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilSkull [0];
				yield return new WaitForSeconds (0.33f);
				GetComponent<MeshRenderer> ().material.mainTexture = EvilSkull [1];
			}
			// Index 6: two 1.2 s steps, 2.4 s per cycle alternating Zombie 0 and 1. With no flag
			// true the coroutine falls through every loop and ends.
			while (TextureAnim[6]){
				for (int i = 0; i < Powers.Length; i++) {
					Powers[i]=false;
					Powers[6]=true;
				}
				yield return new WaitForSeconds (1.2f);
				GetComponent<MeshRenderer> ().material.mainTexture = Zombie [0];
				yield return new WaitForSeconds (1.2f);
				GetComponent<MeshRenderer> ().material.mainTexture = Zombie [1];
			}
		}
	}
}
