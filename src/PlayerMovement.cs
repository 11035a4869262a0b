/*
 * Reads touch and button input to jump, flip gravity, boost forward and drop, and moves the
 * player's rigidbody accordingly. Its collision and trigger handlers turn contacts into scoring,
 * life loss, level completion or game over. Most state is shared with other scripts through
 * PlayerPrefs keys such as Life, Score, Shield, GameOver, GravitySwitch, LvlSelected and
 * LvlUnlocked, and through the static PlayerPower flags. Update also reads Life back from
 * PlayerPrefs while a power is active. The jump counter, the grounded flag and the drop flags are
 * set by input methods and cleared by collisions or timed coroutines, so those paths depend on
 * each other's ordering.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour {

    /// <summary>
    /// Filled in GameOver by parsing the on-screen score text, then compared with the stored high
    /// score for levels 0 and 100; if that text object is missing it keeps its earlier value, which
    /// starts at 0.
    /// </summary>
    int ScoreLast;
    /// <summary>
    /// Magnitude passed to AddForce by Jump and StartDrop in the default Force mode; with a mass of
    /// 1 and a 0.02 s physics step, 250 changes vertical speed by about 5 units per second.
    /// </summary>
    public int force = 250;

    /// <summary>
    /// Set by StartDrop and cleared in Update on the first frame Grounded is also true, which plays
    /// the landing crash effect once.
    /// </summary>
    bool Drop;
    /// <summary>
    /// Set true by Floor and Cubes collisions and cleared only by Jump, so a drop started without a
    /// jump since the last landing finds it already true.
    /// </summary>
    bool Grounded;
    /// <summary>
    /// Forward dash flag; BoostStart clears it 0.3 s of scaled time after the first frame it was
    /// set.
    /// </summary>
    public bool boost;

    /// <summary>
    /// Jump counter: 0 after landing on Floor, 1 after the first jump, 2 after the second; Jump
    /// ignores input at 2, and only a Floor collision resets it.
    /// </summary>
    int doubleJump;

    /// <summary>
    /// Life count that the hit handlers branch on for the values 1 to 6; Update refreshes it from
    /// PlayerPrefs only while PlayerPower.Eye or PlayerPower.Life is set.
    /// </summary>
    public int Life;

    /// <summary>
    /// True from StartDrop until 1.1 s after the drop lands; while true, a Roboto clone hit is
    /// destroyed instead of costing a life.
    /// </summary>
    bool DropKill;

    bool gravityReversed = false;

    /// <summary>
    /// X position the player eases back to whenever no boost is active.
    /// </summary>
    public float StartPos;

	// Use this for initialization
	void Start () {

        // A player whose root is named "EyeClone(Clone)" rests at the x it was spawned at, while
        // any other player rests at -1.1.
        if (this.gameObject.transform.root.gameObject.name == "EyeClone(Clone)")
        {
            StartPos = this.transform.position.x;
        }
        else
        {
            StartPos = -1.1f;
        }
    }

    void FixedUpdate()
    {

            
            // While reversed, built-in gravity is off and a constant upward force of 2.5 times the
            // gravity magnitude is added each step, which with standard gravity and a mass of 1 is
            // about 24.5 units/s² upward.
            if (gravityReversed)
            {
                GetComponent<Rigidbody>().AddForce(Vector3.up * Physics.gravity.magnitude * 2.5f);
                GetComponent<Rigidbody>().useGravity = false;
            }
            else
            {
                GetComponent<Rigidbody>().useGravity = true;
                Quaternion s = Camera.main.transform.rotation;
                // Inside FixedUpdate, Time.deltaTime returns the fixed step, so with a 0.02 s step
                // each call moves the camera 6% of the way back toward upright (z 360 is the same
                // orientation as z 0).
                Camera.main.transform.rotation = Quaternion.Lerp(s, Quaternion.Euler(new Vector3(0, 0, 360)), Time.deltaTime * 3);
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Picks up Life values written to PlayerPrefs elsewhere, for example after a life was lost
        // and the player object was replaced.
        if (PlayerPower.Eye || PlayerPower.Life)
        {
            Life = PlayerPrefs.GetInt("Life");
        }

        // Taps count only after the game has started and only above the bottom sixth of the
        // screen; on a 1920-pixel-high screen, taps at y 320 or lower are ignored because the
        // division is an integer division.
        if (Input.GetMouseButtonDown(0) && Camera.main.GetComponent<gamemanager>().GameStarted)
        {
            if (Input.mousePosition.y > Screen.height / 6)
            {
                Jump();
            }
        }

        if (CFInput.GetButtonDown("GravitySwitch"))
        {
            gravity();
            

        }

        // A boost needs more than 0.4 of the power bar and no boost already running; for example
        // 0.7 drops to 0.3, which is too little for a second one. EyeClone players boost without
        // draining the bar.
        if (CFInput.GetButtonDown("Boost") && boost == false)
        {
            if (GameObject.Find("Power Bar") && GameObject.Find("Power Bar").GetComponent<Image>().fillAmount > 0.4f)
            {
                boost = true;

                if (this.gameObject.transform.root.gameObject.name != "EyeClone(Clone)") {
                    GameObject.Find("Power Bar").GetComponent<Image>().fillAmount = GameObject.Find("Power Bar").GetComponent<Image>().fillAmount - 0.4f;
                }
            }

        }

        if (boost)
        {
            // Lerping from x to x+5 with t = 2·deltaTime moves the player 10·deltaTime units
            // forward, about 0.17 per frame at 60 fps. A new BoostStart coroutine starts on every
            // boosted frame, and the first one to finish ends the boost.
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x + 5f, transform.position.y, transform.position.z), 2f * Time.deltaTime);
            StartCoroutine("BoostStart");

        }
        else
        {
            // Otherwise the player closes a deltaTime fraction of the remaining x gap each frame,
            // so it drifts back to StartPos gradually.
            transform.position = Vector3.Lerp(transform.position, new Vector3(StartPos, transform.position.y, transform.position.z), Time.deltaTime * 1f);
        }

        if (CFInput.GetButtonDown("Drop"))
        {
            // A drop needs a vertical speed above 2 units/s in either direction and normal
            // gravity; StartDrop checks gravity again.
            if (GetComponent<Rigidbody>().velocity.y < -2 || GetComponent<Rigidbody>().velocity.y > 2)
            {
                if (!gravityReversed)
                {
                    StartDrop();
                }
            }
        }

        if(Drop && Grounded)
        {
            // Landing after a drop spawns crash particles and plays a sound. DisableDropKill keeps
            // DropKill active 1.1 s longer, and clearing Drop stops the effect from repeating on
            // later frames.
            Instantiate(Resources.Load("CrashParticles") as GameObject, this.transform.position, this.transform.rotation);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("DropKill") as AudioClip);
            StartCoroutine("DisableDropKill");
            Drop = false;
        }
    }

    public void gravity()
    {
        // Each switch starts another slow-motion coroutine; switching during one leaves two
        // running that both write Time.timeScale.
        StartCoroutine("GravityTime");
        // The state is tested before it is flipped, so a switch from reversed shows GravityDown
        // and a switch from normal shows GravityUp; this method only activates these objects.
        if (gravityReversed == true)
        {
            GameObject.Find("Stuff").transform.Find("GravityDown").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Stuff").transform.Find("GravityUp").gameObject.SetActive(true);
        }
        gravityReversed = !gravityReversed;
    }

    IEnumerator BoostStart()
    {
        yield return new WaitForSeconds(0.3f);
        boost = false;
    }

    IEnumerator GravityTime()
    {
        // GravitySwitch is 1 in PlayerPrefs during the first three waits and 0 afterwards.
        PlayerPrefs.SetInt("GravitySwitch", 1);
        // WaitForSeconds counts scaled time, so in real time the steps take about 0.33, 0.5, 0.15,
        // 0.13 and 0.21 s, about 1.3 s in total before time runs at full speed again.
        Time.timeScale = 0.6f;
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 0.4f;
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 0.65f;
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("GravitySwitch", 0);
        Time.timeScale = 0.8f;
        yield return new WaitForSeconds(0.1f);
        Time.timeScale = 0.95f;
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 1f;
    }

    public void Jump()
    {

        
        // With reversed gravity the jump pushes downward, away from the surface the player is
        // pulled toward; the two branches are otherwise the same.
        if (!gravityReversed)
        {
            if (doubleJump == 0)
            {

                
                Grounded = false;
                // Velocity is zeroed before the push so every jump has the same height whatever
                // the player's current vertical speed.
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().AddForce(Vector3.up * force);
                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Jump") as AudioClip, 0.4f);
                doubleJump = 1;
            }
            else if (doubleJump == 1)
            {
                Grounded = false;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().AddForce(Vector3.up * force);
                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Jump") as AudioClip, 0.4f);
                doubleJump = 2;
            }
        }
        else
        {

            if (doubleJump == 0)
            {
                Grounded = false;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().AddForce(Vector3.down * force);
                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Jump") as AudioClip, 0.4f);
                doubleJump = 1;
            }
            else if (doubleJump == 1)
            {
                Grounded = false;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().AddForce(Vector3.down * force);
                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Jump") as AudioClip, 0.4f);
                doubleJump = 2;
            }
        }

    }

    public void StartDrop()
    {

        // Velocity is zeroed before the downward push so the drop speed does not depend on the
        // motion at the moment of the drop. Setting DropKill here is what lets a Roboto clone be
        // destroyed on contact.
        if (GetComponent<Rigidbody>().velocity.y != 0f && gravityReversed == false) {

            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().AddForce(Vector3.down * force);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Fall") as AudioClip);
            Drop = true;
            DropKill = true;
        }
    }

    void OnCollisionEnter(Collision col)
    {
        // Entering the UFO hides the player and disables its collider and this script, so Update
        // and FixedUpdate stop. The rigidbody keeps simulating, and UfoAnimate takes over through
        // its teleportSuck and enter flags.
        if(col.gameObject.name == "UFO Plane")
        {
            Instantiate(Resources.Load("UfoEnterance") as GameObject, this.transform.position, this.transform.rotation);
            col.gameObject.GetComponent<UfoAnimate>().teleportSuck = true;
            col.gameObject.GetComponent<UfoAnimate>().enter = false;
            this.gameObject.tag = "Untagged";
            GetComponent<MeshRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<PlayerMovement>().enabled = false;
        }


        if(col.gameObject.tag == "Floor")
        {
            // Only Floor contacts reset the jump counter; Cubes contacts set Grounded but leave
            // doubleJump unchanged.
            Grounded = true;
            doubleJump = 0;
            if (col.gameObject.tag == "Floor" && col.gameObject.name != "MusicCube(Clone)")
            {
                // Every Floor object other than a MusicCube clone needs an ObstacleCube component
                // here.
                col.gameObject.GetComponent<ObstacleCube>().TurnOn();
            }
        }

        if (col.gameObject.tag == "Cubes")
        {

                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("ButtonTap") as AudioClip);
                    // Each Cubes contact adds one to the stored Score and marks the cube Triggered
                    // with the purple material.
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);
                    col.gameObject.GetComponent<MeshRenderer>().material = Resources.Load("neonPurp") as Material;
                    col.gameObject.GetComponent<ObstacleCube>().Triggered = true;
                    Grounded = true;
                    // The outline is placed 0.1 below the object named "Player" in the scene,
                    // which may be a different object from this one.
                    Instantiate(Resources.Load("CubeOutline") as GameObject, new Vector3(GameObject.Find("Player").transform.position.x, GameObject.Find("Player").transform.position.y - 0.1f, GameObject.Find("Player").transform.position.z), transform.rotation);
        }

        // Cubes2 objects are hazards. With the Eye power, a hit reduces Life by one and destroys
        // this player (Life 4 is stored as 3, for example), except Life 1, which ends the game.
        // Life values outside 1 to 6 do nothing.
        if (col.gameObject.tag == "Cubes2")
        {
            if (PlayerPower.Eye)
            {
                if (col.gameObject.name == "Roboto(Clone)")
                {

                    // A Roboto clone hit during a drop destroys the enemy at no cost.
                    if (DropKill)
                    {
                        Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                        Destroy(col.gameObject);
                    }
                    else
                    {
                        if (Life == 1)
                        {
                            GameOver();

                        }
                        else if (Life == 2)
                        {
                            PlayerPrefs.SetInt("Life", 1);
                            Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            Destroy(this.gameObject);

                        }
                        else if (Life == 3)
                        {
                            PlayerPrefs.SetInt("Life", 2);
                            Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            Destroy(this.gameObject);
                        }
                        else if (Life == 4)
                        {
                            PlayerPrefs.SetInt("Life", 3);
                            Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            Destroy(this.gameObject);
                        }
                        else if (Life == 5)
                        {
                            PlayerPrefs.SetInt("Life", 4);
                            Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            Destroy(this.gameObject);
                        }
                        else if (Life == 6)
                        {
                            PlayerPrefs.SetInt("Life", 5);
                            Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            Destroy(this.gameObject);
                        }

                    }
                }
                else
                {
                    if (Life == 1)
                    {
                        GameOver();

                    }
                    else if (Life == 2)
                    {
                        PlayerPrefs.SetInt("Life", 1);
                        Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Destroy(this.gameObject);

                    }
                    else if (Life == 3)
                    {
                        PlayerPrefs.SetInt("Life", 2);
                        Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Destroy(this.gameObject);
                    }
                    else if (Life == 4)
                    {
                        PlayerPrefs.SetInt("Life", 3);
                        Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Destroy(this.gameObject);
                    }
                    else if (Life == 5)
                    {
                        PlayerPrefs.SetInt("Life", 4);
                        Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Destroy(this.gameObject);
                    }
                    else if (Life == 6)
                    {
                        PlayerPrefs.SetInt("Life", 5);
                        Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Destroy(this.gameObject);
                    }
                }
            }
            else
            {
                if (col.gameObject.name == "Roboto(Clone)")
                {

                    // Without the Eye power, a Roboto clone is destroyed by the Shield pref or by
                    // a drop. Otherwise, Life 2 drops to 1, hides the "2" indicator and the player
                    // keeps going, while any other Life value ends the game.
                    if (PlayerPrefs.GetInt("Shield") == 1)
                    {
                        Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                        Destroy(col.gameObject);

                    }
                    else
                    {
                        if (DropKill)
                        {
                            Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                            Destroy(col.gameObject);
                        }
                        else
                        {
                            if (Life == 2)
                            {
                                GameObject.Find("2").gameObject.SetActive(false);
                                Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Point 8Bit") as AudioClip);
                                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Drop") as AudioClip);
                                Destroy(col.gameObject);
                                PlayerPrefs.SetInt("Life", 1);
                                Life = 1;
                            }
                            else
                            {
                                GameOver();

                            }
                        }
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("Shield") == 1)
                    {
                        // With the shield, a non-Roboto hazard is destroyed unless its root is
                        // tagged Floor, which ends the game even when shielded.
                        if (col.transform.root.tag != "Floor")
                        {
                            Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                            Destroy(col.gameObject);

                        }
                        else
                        {
                            GameOver();
                        }
                    }
                    else
                    {
                        GameOver();

                    }
                }
            }
        }
    }

    IEnumerator DisableDropKill()
    {
        // Counted in scaled time, so during the gravity slow-motion the real delay is longer than
        // 1.1 s.
        yield return new WaitForSeconds(1.1f);
        DropKill = false;
    }

    void OnTriggerEnter(Collider col)
    {

        if(col.gameObject.name == "UfoTeleport")
        {
            GetComponent<PlayerMovement>().enabled = false;
            GetComponent<Rigidbody>().useGravity = false;
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            // The push scales with Time.deltaTime, so its size depends on frame rate: at 60 fps it
            // is about 500 units.
            GetComponent<Rigidbody>().AddForce(Vector3.up * 3000 * Time.deltaTime * 10f);

        }

        if (col.gameObject.tag == "Obstacle")
        {
            // The Eye branch uses the same ladder as the Cubes2 case: Life 1 ends the game, and
            // Life 2 to 6 stores one less and destroys this player.
            if (PlayerPower.Eye)
            {
                if (Life == 1)
                {
                    GameOver();

                }
                else if (Life == 2)
                {
                    PlayerPrefs.SetInt("Life", 1);
                    Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    Destroy(this.gameObject);

                }
                else if (Life == 3)
                {
                    PlayerPrefs.SetInt("Life", 2);
                    Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    Destroy(this.gameObject);
                }
                else if (Life == 4)
                {
                    PlayerPrefs.SetInt("Life", 3);
                    Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    Destroy(this.gameObject);
                }
                else if (Life == 5)
                {
                    PlayerPrefs.SetInt("Life", 4);
                    Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    Destroy(this.gameObject);
                }
                else if (Life == 6)
                {
                    PlayerPrefs.SetInt("Life", 5);
                    Instantiate(Resources.Load("CrashParticles") as GameObject, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    Destroy(this.gameObject);
                }
            }
            else
            {
                if (col.gameObject.name != "Floor / Celling")
                {
                    // Without Eye, hitting an obstacle at Life 2 costs a life but keeps this
                    // player alive, with a push of 100 upward; Life 1 or above 2 falls through to
                    // the checks below.
                    if (Life == 2)
                    {
                        GameObject.Find("2").gameObject.SetActive(false);
                        Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Point 8Bit") as AudioClip);
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Drop") as AudioClip);
                        PlayerPrefs.SetInt("Life", 1);
                        Life = 1;
                        GetComponent<Rigidbody>().AddForce(Vector3.up * 100f);
                    }
                    else
                    {
                        // Such obstacles need a parent here. Obstacles whose root is tagged Floor
                        // end the game even when shielded, while others are destroyed if the
                        // Shield pref is 1.
                        if (col.gameObject.transform.parent.root.tag != "Floor")
                        {
                            if (PlayerPrefs.GetInt("Shield") == 1)
                            {
                                Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                                Destroy(col.gameObject);
                            }
                            else
                            {
                                GameOver();
                            }
                        }
                        else
                        {
                            GameOver();
                        }

                    }

                }
                else
                {
                    // An object named "Floor / Celling" is handled only by the shield check, so
                    // the Life 2 rescue does not apply to it.
                    if (PlayerPrefs.GetInt("Shield") == 1)
                    {
                        Instantiate(Resources.Load("ExplodeFx") as GameObject, this.transform.position, this.transform.rotation);
                        Destroy(col.gameObject);
                    }
                    else
                    {
                        GameOver();
                    }
                        
                }
            }

            
        }

        // Passing through a Cubes or Floor trigger needs a child named "Obstacle". It hides that
        // child, adds one to the stored Score, and marks the object Triggered.
        if (col.gameObject.tag == "Cubes" || col.gameObject.tag == "Floor")
        {
            col.gameObject.transform.Find("Obstacle").gameObject.SetActive(false);
            Instantiate(Resources.Load("CircleParticles") as GameObject, col.transform.position, this.transform.rotation);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Enter1") as AudioClip);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);
            col.gameObject.GetComponent<MeshRenderer>().material = Resources.Load("neonPurp") as Material;
            col.gameObject.GetComponent<ObstacleCube>().Triggered = true;
        }

        if (col.gameObject.name == "FinishLine")
        {

            
            PlayerPrefs.SetInt("GameOver", 1);

            // Unlocks the level after the selected one without ever lowering the stored value:
            // selected 4 and unlocked 4 gives 5, while selected 2 and unlocked 4 leaves 4.
            if(PlayerPrefs.GetInt("LvlSelected") + 1 >= PlayerPrefs.GetInt("LvlUnlocked"))
            {
                PlayerPrefs.SetInt("LvlUnlocked", PlayerPrefs.GetInt("LvlSelected") + 1);
            }

            // RestartNext and the relabelled Retry Panel ("Next", "Level Complete") reuse the
            // game-over panel as a level-complete screen.
            PlayerPrefs.SetInt("RestartNext", 1);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Crash Hit") as AudioClip);
            GameObject.Find("GUI Settings").transform.Find("Retry Panel").gameObject.SetActive(true);
            GameObject.Find("Retry Panel").transform.Find("Retry Button").transform.Find("Txt1").GetComponent<Text>().text = "Next";
            GameObject.Find("Retry Panel").transform.Find("Title").GetComponent<Text>().text = "Level Complete";
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("BoostSFx") as AudioClip);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("MissionComplete") as AudioClip);
            Instantiate(Resources.Load("CrashParticles") as GameObject, this.transform.position, this.transform.rotation);
            // Destroying the player here also ends its coroutines, so any slow-motion in progress
            // stops at its current time scale.
            Destroy(this.gameObject);
        }
    }

    public void GameOver()
    {

        Camera.main.GetComponent<PlayerPower>().enabled = false;
        PlayerPrefs.SetInt("GameOver", 1);
        // Time scale is reset because the object is destroyed below, which stops GravityTime
        // before it can restore full speed.
        Time.timeScale = 1;
        Camera.main.GetComponent<PlayerPower>().enabled = false;
        Camera.main.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Crash Hit") as AudioClip);
        // Shows an interstitial ad through AdmobManager before the retry panel opens.
        GameObject.Find("Admob").GetComponent<AdmobManager>().GecisReklamiGoster();
        GameObject.Find("GUI Settings").transform.Find("Retry Panel").gameObject.SetActive(true);
        // Levels 0 and 100 are score-based runs, so they show the high-score panel and stop
        // ScoreUpdate from changing the displayed score.
        if (PlayerPrefs.GetInt("LvlSelected") == 0 || PlayerPrefs.GetInt("LvlSelected") == 100)
        {
            GameObject.Find("Score").transform.Find("HighScorePanel").gameObject.SetActive(true);
            GameObject.Find("Score Points").GetComponent<ScoreUpdate>().enabled = false;
        }

        if(GameObject.Find("Score Points") != null)
        {
            // int.Parse throws if the score text is not a plain integer.
            ScoreLast = int.Parse(GameObject.Find("Score Points").GetComponent<Text>().text);
        }
        

        // Level 0 and level 100 keep separate records, HighScore and HighScoreX, and each is
        // raised only by a strictly greater score.
        if(ScoreLast > PlayerPrefs.GetInt("HighScore") && PlayerPrefs.GetInt("LvlSelected") == 0)
        {
            PlayerPrefs.SetInt("HighScore", ScoreLast);
        }

        if (ScoreLast > PlayerPrefs.GetInt("HighScoreX") && PlayerPrefs.GetInt("LvlSelected") == 100)
        {
            PlayerPrefs.SetInt("HighScoreX", ScoreLast);
        }

        Instantiate(Resources.Load("CrashParticles") as GameObject, this.transform.position, this.transform.rotation);
        // Removes the scene object named "Boost", then the player itself.
        Destroy(GameObject.Find("Boost"));
        Destroy(this.gameObject);
    }
}
