/*
 * Runs one game session from menu to game over, keeping almost all cross-scene state in
 * PlayerPrefs keys such as Restart, RestartNext, LvlSelected, GameOver and GameOverSpace. Awake
 * and Start reset the per-session keys, and when Restart is 1 Start calls StartGame at once so the
 * menu is skipped. StartGame turns on the player, background scrolling and UI, picks music from
 * the level number, and then sets GameStarted. Update handles pause, game-over teardown and the
 * special power chosen by the PlayerPower flags. Those powers all spend the Power Bar image's
 * fillAmount as energy, while coroutines restore the shoot, refillBeam and yieldSlowMo gates after
 * delays.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamemanager : MonoBehaviour {

	private Vector3 NewVector;
	/// <summary>
	/// Set false in Start and true only at the end of StartGame; Update gates pausing and every
	/// power on it.
	/// </summary>
	public bool GameStarted;

	public GameObject CubesFx;
	public GameObject Cubes2DFx;

	private int randNum;
	private Rigidbody2D rb;

	/// <summary>
	/// Slow motion is allowed only while this is true; it is cleared when the bar drops under 0.1
	/// and restored by SlowMoYield 3 seconds later.
	/// </summary>
	private bool yieldSlowMo;

	/// <summary>
	/// Beam object whose audio, bolt, renderer, collider and Target child are switched on and off
	/// every frame while the Beam power is active.
	/// </summary>
	public GameObject BeamPower;
	public GameObject Ufo;

	/// <summary>
	/// Cooldown gate for Shoot: cleared by each shot and set back by EnableShoot 0.1 s later, so at
	/// most about ten shots per second.
	/// </summary>
	private bool shoot = true;

	/// <summary>
	/// Shared by the Beam and Skull powers; while false, holding Special does nothing. It becomes
	/// false once the bar falls below 0.25 and true again when FillBeam finishes 3 s later.
	/// </summary>
	private bool refillBeam = true;

	public GameObject MobileControls;
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{

		yieldSlowMo = true;
		
		randNum = Random.Range(0,7);
		
		// Time.timeScale is global and survives a scene reload, so without this a reload from a
		// paused or slowed state would keep that speed.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("RowSpawned", 0);
		// GetInt returns 0 for a missing key, so on the first run level 1 is unlocked; any stored
		// nonzero value is left alone.
		if(PlayerPrefs.GetInt("LvlUnlocked") == 0)
		{
			PlayerPrefs.SetInt("LvlUnlocked", 1);
		}
		
		
		// The tutorial shows only while the key reads 0, i.e. on first launch; writing 1 hides it
		// on every later load.
		if(PlayerPrefs.GetInt("Tutorial") == 0)
		{
			GameObject.Find("Main Menu").transform.Find("Tutorial").transform.gameObject.SetActive(true);
			GameObject.Find("Player").GetComponent<Animator>().enabled = true;
			PlayerPrefs.SetInt("Tutorial", 1);				
		}
		else
		{
			GameObject.Find("Main Menu").transform.Find("Tutorial").transform.gameObject.SetActive(false);
		}

	}
	

	void Start()
	{
		GameStarted = false;
		// Clears game-over keys left from the previous session; otherwise Update's teardown branch
		// would fire immediately after a reload.
		PlayerPrefs.SetInt("GameOver", 0);
		
		PlayerPrefs.SetInt("GameOverSpace", 0);

		// Restart is written as 1 by Restart(); the menu button is disabled and the game starts
		// straight away. With RestartNext set, the stored level is advanced first, e.g.
		// LvlSelected 3 becomes 4, and then the key is cleared so the next restart replays level
		// 4.
		if(PlayerPrefs.GetInt("Restart") == 1)
		{
			GameObject.Find("Main Menu").GetComponent<Button>().enabled = false;
			if(PlayerPrefs.GetInt("RestartNext") == 1)
			{
				PlayerPrefs.SetInt("LvlSelected", PlayerPrefs.GetInt("LvlSelected") + 1);
				StartGame(PlayerPrefs.GetInt("LvlSelected"));
				PlayerPrefs.SetInt("RestartNext", 0);
			}

			else if(!GameStarted)
			{
				StartGame(PlayerPrefs.GetInt("LvlSelected"));
			}
		}
	}
	/// <summary>
	/// Lvl 0 and 100 are endless modes with a score counter and a random looping track; other
	/// levels show the progress bar and activate the LvlsHolder child whose name is the level
	/// number.
	/// </summary>
	public void  StartGame ( int Lvl  ){


		MobileControls.gameObject.SetActive(true);

		// Starts immediately and repeats every 2 s; AddDiamond itself stops counting once GameOver
		// is 1.
		InvokeRepeating("AddDiamond", 0, 2);
		GetComponent<Animator>().enabled = true;
		GameObject.Find("Player").GetComponent<PlayerMovement>().enabled = true;
		// On a restart Start has already chosen LvlSelected, so it is written only for a start
		// from the menu.
		if(PlayerPrefs.GetInt("Restart") == 0)
		{
			PlayerPrefs.SetInt("LvlSelected", Lvl);
		}
		
		GameObject.Find("Boost").transform.Find("BoostFx").gameObject.SetActive(true);
		GameObject.Find("MusicCube(Clone)").GetComponent<Forwardpush>().enabled = true;
		
		StartCoroutine("SpectrumEnable");
		
		GameObject.Find("Bg_1").GetComponent<BgCubes>().scroll = true;
		GameObject.Find("ColorBG").GetComponent<BgCubes>().scroll = true;
		GameObject.Find("BgObj").GetComponent<BgCubes>().scroll = true;
		GameObject.Find("Main Camera").GetComponent<Animator>().SetTrigger("Out");
		GameObject.Find("Main Menu").GetComponent<Animator>().enabled = true;
		
		GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("BoostSFx") as AudioClip);
		GameObject.Find("GUI Settings").transform.Find("Power Bar").gameObject.SetActive(true);
		GameObject.Find("GUI Settings").transform.Find("GetReady").gameObject.SetActive(true);
		GameObject.Find("Stuff").transform.Find("Boost Particles").gameObject.SetActive(true);
		
		// LvlSelected equals Lvl on both paths: a menu start just wrote it, and Start passes the
		// stored value.
		if(PlayerPrefs.GetInt("LvlSelected") == 0 || PlayerPrefs.GetInt("LvlSelected") == 100)
		{
			GameObject.Find("GUI Settings").transform.Find("Score").gameObject.SetActive(true);
			InvokeRepeating("AddPoint", 0, 0.1f);
		}
		else
		{
			GameObject.Find("GUI Settings").transform.Find("ProgressBar").gameObject.SetActive(true);
			GameObject.Find("LvlsHolder").transform.Find(Lvl.ToString()).gameObject.SetActive(true);	
		}
		
		
		
		// The Life power grants two lives and shows both markers on the Power Bar.
		if(PlayerPower.Life)
		{
			PlayerPrefs.SetInt("Life", 2);
			GameObject.Find("Power Bar").transform.Find("1").gameObject.SetActive(true);
			GameObject.Find("Power Bar").transform.Find("2").gameObject.SetActive(true);
		}
		if(Lvl == 0 || Lvl == 100)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().loop = true;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = null;
			
			// The integer overload excludes the upper bound, giving 0 to 4; the value 4 falls
			// through to the last branch and plays Dub4.
			int rand  = Random.Range(0, 5);
			
			if(rand == 0)
			{
				GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Blue Groove Deluxe - BlueFoxMusic") as AudioClip;
			}
			
			else if(rand == 1)
			{
				GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub1") as AudioClip;
			}
			
			else if(rand == 2)
			{
				GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub2") as AudioClip;
			}
			
			else if(rand == 3)
			{
				GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub3") as AudioClip;
			}
			else
			{
				GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub4") as AudioClip;
			}
			
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
		}
		// Fixed tracks come in buckets of four levels, played once without looping: e.g. Lvl 6
		// lies in 5..8 and gets Dub2, while Lvl 13 gets Dub4.
		if(Lvl >= 1 && Lvl < 5)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = null;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().loop = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub1") as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
		}
		
		else if(Lvl >= 5 && Lvl < 9)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = null;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().loop = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub2") as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
		}
		
		else if(Lvl >= 9 && Lvl < 13)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = null;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().loop = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub3") as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
		}
		else if(Lvl >= 13 && Lvl < 17)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = null;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().loop = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("Dub4") as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
		}
		
		GameStarted = true;
	}

	

	/// <summary>
	/// Invoked every 0.1 s, giving about 10 points per second; after game over the invoke keeps
	/// running but adds nothing.
	/// </summary>
	void AddPoint()
	{
		if(PlayerPrefs.GetInt("GameOver") == 0)
		{
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);
		}
	}

	void AddDiamond()
	{
		if(PlayerPrefs.GetInt("GameOver") == 0)
		{
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 1);
		}
	}

	/// <summary>
	/// Resumes normal speed; the pause toggle in Update calls it.
	/// </summary>
	public void Continue(){

		Time.timeScale = 1;
		
	}


	void Update()
	{
		// Space restarts only after RestartSpace has set GameOverSpace, 0.5 s after game over.
		if(CFInput.GetKeyDown(KeyCode.Space) && PlayerPrefs.GetInt("GameOverSpace") == 1)
		{
			Restart();
		}
		
		// A timeScale of 0 means paused. Slow motion at 0.4 counts as running, so pausing from
		// slow motion and then continuing returns to speed 1.
		if(CFInput.GetButtonDown("Pause") && PlayerPrefs.GetInt("GameOver") == 0 && GameStarted)
		{			
			if(Time.timeScale == 0)
			{
				Continue();
				GameObject.Find("GUI Settings").transform.Find("Pause").gameObject.SetActive(false);
			}
			
			else
			{
				Time.timeScale = 0;
				GameObject.Find("GUI Settings").transform.Find("Pause").gameObject.SetActive(true);
			}
		}
		
		// This runs every frame while GameOver is 1, so it starts a new RestartSpace each frame.
		// Each one only writes GameOverSpace = 1, so the first one to finish enables the Space
		// restart.
		if(PlayerPrefs.GetInt("GameOver") == 1)
		{
			if(GameObject.Find("ProgressBar") != null)
			{
				Destroy(GameObject.Find("ProgressBar").gameObject);
			}
			if(GameObject.Find("Power Bar") != null)
			{
				Destroy(GameObject.Find("Power Bar").gameObject);
			}
			MobileControls.gameObject.SetActive(false);
			StartCoroutine("RestartSpace");
		}
		
		// Pitch and volume fall by deltaTime per frame, so starting from 1 the music fades out in
		// about one second.
		if(GameObject.Find("Main Camera").GetComponent<AudioSource>().pitch > 0 && PlayerPrefs.GetInt("GameOver") == 1)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().pitch -= Time.deltaTime;
		}
		if(GameObject.Find("Main Camera").GetComponent<AudioSource>().volume > 0 && PlayerPrefs.GetInt("GameOver") == 1)
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().volume -= Time.deltaTime;
		}
		// Fire needs more than 0.2 energy and each shot costs 0.32; e.g. 0.5 drops to 0.18, which
		// blocks the next shot until the bar is above 0.2 again.
		if(PlayerPower.Fire && GameStarted && PlayerPrefs.GetInt("GameOver") == 0 && CFInput.GetButtonDown("Special") && shoot && GameObject.Find("Power Bar").GetComponent<Image>().fillAmount >0.2f)
		{
			Shoot();
		}
		// Eye needs more than 0.95 energy, spawns five EyeClone objects at the player and empties
		// the bar.
		if(PlayerPower.Eye && GameStarted && PlayerPrefs.GetInt("GameOver") == 0 && CFInput.GetButtonDown("Special") && GameObject.Find("Power Bar").GetComponent<Image>().fillAmount > 0.95f)
		{
			Object.Instantiate(Resources.Load("EyeClone") as GameObject, GameObject.Find("Player").transform.position , transform.rotation); 
			Object.Instantiate(Resources.Load("EyeClone") as GameObject, GameObject.Find("Player").transform.position , transform.rotation); 
			Object.Instantiate(Resources.Load("EyeClone") as GameObject, GameObject.Find("Player").transform.position , transform.rotation); 
			Object.Instantiate(Resources.Load("EyeClone") as GameObject, GameObject.Find("Player").transform.position , transform.rotation); 
			Object.Instantiate(Resources.Load("EyeClone") as GameObject, GameObject.Find("Player").transform.position , transform.rotation); 
			GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = 0;
		}
		
		// While Special is held, speed is 0.4 and the drain uses scaled deltaTime. That gives 1.25
		// × 0.4 = 0.5 per real second, so a full bar lasts about 2 real seconds. On release,
		// normal speed returns only while GravitySwitch is 0.
		if(PlayerPower.SlowMo && yieldSlowMo && GameStarted && PlayerPrefs.GetInt("GameOver") == 0 && Time.timeScale > 0 && GameObject.Find("Power Bar").GetComponent<Image>().fillAmount > 0)
		{
			if(CFInput.GetButton("Special"))
			{  
				Camera.main.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
				Time.timeScale = 0.4f;
				GameObject.Find("Power Bar").GetComponent<Image>().fillAmount -= Time.deltaTime * 1.25f;
			}
			else if(PlayerPrefs.GetInt("GravitySwitch") == 0)
			{
				Time.timeScale = 1;
				Camera.main.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
			}
		}
		// Below 0.1 energy, slow motion is forced off and locked through yieldSlowMo until
		// SlowMoYield runs 3 s later.
		if(PlayerPower.SlowMo)
		{
			if(GameStarted && PlayerPrefs.GetInt("GameOver") == 0 && Time.timeScale > 0 && GameObject.Find("Power Bar").GetComponent<Image>().fillAmount < 0.1f)
			{
				GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(255, 0, 0.47f);
				
				yieldSlowMo = false;
				Time.timeScale = 1;
				
				Camera.main.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
				
				StartCoroutine("SlowMoYield");
				
			}
		}
		else if(PlayerPower.Eye)
		{
			if(GameStarted && PlayerPrefs.GetInt("GameOver") == 0)
			{
				// The bar turns to the ready colour only at 0.99 or more, although activation
				// needs just over 0.95.
				if(GameObject.Find("Power Bar").GetComponent<Image>().fillAmount < 0.99f)
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(255, 0, 0.47f);			
				}
				else
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(0, 255, 0.41f);			
				}				
			}
		}
		
		else if(PlayerPower.Beam)
		{
			// While this branch runs, the beam object stays active; holding Special shows its
			// effects and costs 0.02 per frame, independent of deltaTime.
			if(GameStarted && PlayerPrefs.GetInt("GameOver") == 0 )
			{
				BeamPower.gameObject.SetActive(true);
				
				if(CFInput.GetButton("Special") &&  refillBeam)
				{
					BeamPower.GetComponent<AudioSource>().enabled = true;
					BeamPower.GetComponent<LightningBolt>().enabled = true;
					BeamPower.GetComponent<ParticleRenderer>().enabled = true;
					BeamPower.GetComponent<BoxCollider>().enabled = true;
					BeamPower.transform.Find("Target").gameObject.SetActive(true);
					GameObject.Find("BeamFx").GetComponent<ParticleSystem>().enableEmission = true;
					Camera.main.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
					// Starting from a full bar, the fill reaches 0.26 after 37 frames and 0.24
					// after 38, which trips the 0.25 lock below.
					GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = GameObject.Find("Power Bar").GetComponent<Image>().fillAmount - 0.02f;
				}
				else
				{
					BeamPower.GetComponent<AudioSource>().enabled = false;
					BeamPower.GetComponent<LightningBolt>().enabled = false;
					BeamPower.GetComponent<ParticleRenderer>().enabled = false;
					BeamPower.GetComponent<BoxCollider>().enabled = false;
					BeamPower.transform.Find("Target").gameObject.SetActive(false);
					GameObject.Find("BeamFx").GetComponent<ParticleSystem>().enableEmission = false;
					Camera.main.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
					
				}
				
				if(refillBeam)
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(0, 1, 0.41f);			
				}
				else
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(1, 0, 0.47f);			
				}
				
				// Once the fill is below 0.25, refillBeam locks the power and FillBeam is started
				// again on each such frame. Each one sets refillBeam true after 3 s.
				if(GameObject.Find("Power Bar").GetComponent<Image>().fillAmount < 0.25f)
				{
					refillBeam = false;
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(1, 0, 0.47f);
					
					StartCoroutine("FillBeam");
				}
				
			}
			else
			{
				BeamPower.gameObject.SetActive(false);
			}
		}
		else if(PlayerPower.Skull)
		{
			if(GameStarted && PlayerPrefs.GetInt("GameOver") == 0)
			{  
				// Skull uses the same energy rules as Beam, but shows the player's Shield and
				// writes Shield = 1 while held.
				if(CFInput.GetButton("Special") &&  refillBeam)
				{
					GameObject.Find("Player").transform.Find("Shield").gameObject.SetActive(true);
					Color oldColor = GameObject.Find("Player").transform.Find("Shield").GetComponent<SpriteRenderer>().color;
					
					// The alpha eases toward 1 by a factor of deltaTime × 10 per frame, so the
					// shield fades in over several frames instead of popping.
					GameObject.Find("Player").transform.Find("Shield").GetComponent<SpriteRenderer>().color = 
						Color.Lerp(oldColor, new Color(oldColor.r, oldColor.g, oldColor.b, 1), Time.deltaTime * 10);
					
					
					GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = GameObject.Find("Power Bar").GetComponent<Image>().fillAmount - 0.02f;
					PlayerPrefs.SetInt("Shield", 1);
					
				}
				else
				{
					// When released or locked, Shield is written 0 and the alpha eases back toward
					// 0 the same way.
					PlayerPrefs.SetInt("Shield", 0);
					Color oldColor = GameObject.Find("Player").transform.Find("Shield").GetComponent<SpriteRenderer>().color;
					
					GameObject.Find("Player").transform.Find("Shield").GetComponent<SpriteRenderer>().color = 
						Color.Lerp(oldColor, new Color(oldColor.r, oldColor.g, oldColor.b, 0), Time.deltaTime * 10);
				}
				
				if(refillBeam)
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(0, 1, 0.41f);			
				}
				else
				{
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(1, 0, 0.47f);			
				}
				
				if(GameObject.Find("Power Bar").GetComponent<Image>().fillAmount < 0.25f)
				{
					refillBeam = false;
					GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(1, 0, 0.47f);
					
					StartCoroutine("FillBeam");
				}
				
			}
			else
			{
				BeamPower.gameObject.SetActive(false);
			}
		}
		else if(PlayerPower.Ufo && CFInput.GetButton("Special") && GameStarted && PlayerPrefs.GetInt("GameOver") == 0 && GameObject.Find("Power Bar"))
		{
			GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = 0;
			Ufo.gameObject.SetActive(true);
			Destroy(GameObject.Find("Power Bar"));
		}
		
		// Shoot sets bloom to Amount 3 and Glow 0.4; these lerps ease both back toward 0 at a
		// factor of deltaTime × 0.5 per frame.
		if(GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Amount > 0)
		{
			GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Amount = Mathf.Lerp(GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Amount, 0, Time.deltaTime * 0.5f);
		}
		if(GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Glow > 0)
		{
			GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Glow = Mathf.Lerp(GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Glow, 0, Time.deltaTime * 0.5f);
		}
		
		if(GameObject.Find("Player") != null)
		{
			// Shoot knocks the player 0.3 to the left; while x is below -1.1 the player eases
			// rightward again.
			if(GameObject.Find("Player").transform.position.x < -1.1f)
			{
				GameObject.Find("Player").transform.position = Vector3.Lerp(GameObject.Find("Player").transform.position , new Vector3(GameObject.Find("Player").transform.position.x + 0.3f, GameObject.Find("Player").transform.position.y, GameObject.Find("Player").transform.position.z), Time.deltaTime * 2.4f);
			}
		}
	}
	/// <summary>
	/// Ends the 3-second lockout that Beam and Skull start when energy falls under 0.25.
	/// </summary>
	IEnumerator FillBeam()
	{
		yield return new WaitForSeconds(3);
		refillBeam = true;
	}
	IEnumerator SlowMoYield()
	{
		yield return new WaitForSeconds(3);
		// The bar may already be destroyed by game over or Ufo, so it is checked before being
		// recoloured.
		if(GameObject.Find("Power Bar") != null)
		{
			GameObject.Find("Power Bar").GetComponent<Image>().color = new Color(0, 1, 0.41f);
		}
		yieldSlowMo = true;
	}

	/// <summary>
	/// Spawns the Shot prefab at the player, pushes it along this object's right axis with force
	/// 400, and applies recoil and a bloom flash. The shoot gate stays closed until EnableShoot
	/// runs.
	/// </summary>
	public void Shoot()
	{
		Vector3 weaponStart = new Vector3(GameObject.Find("Player").transform.position.x, GameObject.Find("Player").transform.position.y, GameObject.Find("Player").transform.position.z);	
		GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = GameObject.Find("Power Bar").GetComponent<Image>().fillAmount - 0.32f;		
		
		GameObject clone = Object.Instantiate(Resources.Load("Shot") as GameObject, weaponStart,Quaternion.Euler(new Vector3(90,0,0))) as GameObject;
		
		Rigidbody instantiatedProjectile = clone.GetComponent<Rigidbody>();
		
		instantiatedProjectile.AddForce (transform.right * 400);
		
		GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("ShotSfx")as AudioClip, 0.8f);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Swoosh") as AudioClip);
		StartCoroutine("EnableShoot");
		
		GameObject.Find("Player").transform.position = new Vector3(GameObject.Find("Player").transform.position.x - 0.3f, GameObject.Find("Player").transform.position.y, GameObject.Find("Player").transform.position.z);
		
		GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Amount = 3;
		GameObject.Find("Main Camera").GetComponent<CameraFilterPack_Blur_Bloom>().Glow = 0.4f;
		shoot = false;
	}
	IEnumerator EnableShoot()
	{
		yield return new WaitForSeconds(0.1f);
		shoot = true;
	}
	/// <summary>
	/// The 0.5 s delay keeps the Space press that may have ended the run from restarting it at
	/// once.
	/// </summary>
	public IEnumerator RestartSpace()
	{
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("GameOverSpace", 1);
	}
	
	/// <summary>
	/// Shows the tutorial again from the menu and advances it once through Tutorial.Next.
	/// </summary>
	public void ShowTutorial()
	{
		GameObject.Find("Main Menu").transform.Find("Tutorial").transform.gameObject.SetActive(true);
		GameObject.Find("Player").GetComponent<Animator>().enabled = true;
		GameObject.Find("Main Menu").transform.Find("Tutorial").GetComponent<Tutorial>().Next();
	}

	/// <summary>
	/// The Sounds key is 0 when sound is on, so this toggles: 0 mutes and writes 1, and any other
	/// value unmutes and writes 0.
	/// </summary>
	public void Sfx(){
		
		if(PlayerPrefs.GetInt("Sounds") == 0){
			SfxOFF();
		}
		else{
			SfxON();
		}		
	}
	private void SfxON(){
		
		PlayerPrefs.SetInt("Sounds", 0);
		AudioListener.volume = 1;
	}
	
	private void SfxOFF(){
		
		PlayerPrefs.SetInt("Sounds", 1);
		AudioListener.volume = 0;
	}
	
	/// <summary>
	/// The Graphics key is 0 for the 3D cube effects and 1 for the 2D ones; each call switches to
	/// the other.
	/// </summary>
	public void Graphics(){
		
		if(PlayerPrefs.GetInt("Graphics") == 0){
			GraphicsLow();
		}
		else{
			GraphicsHigh();
		}		
	}
	
	private void GraphicsLow(){
		
		PlayerPrefs.SetInt("Graphics", 1);
		CubesFx.gameObject.SetActive(false);
		Cubes2DFx.gameObject.SetActive(true);
	}
	private void GraphicsHigh(){
		
		PlayerPrefs.SetInt("Graphics", 0);
		CubesFx.gameObject.SetActive(true);
		Cubes2DFx.gameObject.SetActive(false);
	}

	/// <summary>
	/// Enables the Spectrum component one second after StartGame starts this coroutine.
	/// </summary>
	IEnumerator SpectrumEnable()
	{
		yield return new WaitForSeconds(1);
		
		GameObject.Find("Spectrum").GetComponent<Spectrum>().enabled = true;
		
		yield return new WaitForSeconds(4);
	}

	/// <summary>
	/// Clears both restart keys so that Start after the reload shows the menu instead of starting a
	/// level.
	/// </summary>
	public void Home(){
		
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Restart", 0);
		PlayerPrefs.SetInt("RestartNext", 0);
	}

	/// <summary>
	/// Sets Restart to 1 so that Start after the reload replays LvlSelected without the menu, or
	/// the next level if RestartNext is 1.
	/// </summary>
	public void Restart(){
		
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Restart", 1);
		Application.LoadLevel(Application.loadedLevel);
	}
}
