/*
 * Makes an object hop on a random timer and on touching cube obstacles, and blows it up when it
 * meets a spike. Start schedules Jump to repeat. Trigger contacts with "Cubes" or "Cubes2" choose
 * one, two or three jumps from the cube's height, and the longer sequences run as coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyMovement : MonoBehaviour
{
    private void Jump()
    {
        // Zeroing velocity first gives each jump the same upward push, however fast the object was
        // falling.
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().AddForce(Vector3.up * 2800);
    }
    void Start()
    {
        // Integer Random.Range excludes its maximum, so the first delay and the repeat interval
        // are each 1 or 2 seconds.
        InvokeRepeating("Jump", Random.Range(1,3), Random.Range(1, 3));
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Spike")
        {
            // Instantiate the particle effect
            Instantiate(Resources.Load("ExplodeFx") as GameObject, transform.position, transform.rotation);

            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Point 8Bit") as AudioClip);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Drop") as AudioClip);
            // Destroy the enemy (the game object that has this script attached to)
            Destroy(col.gameObject);
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Spike")
        {
            // Instantiate the particle effect
            Instantiate(Resources.Load("ExplodeFx") as GameObject, transform.position, transform.rotation);

            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Point 8Bit") as AudioClip);
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Drop") as AudioClip);
            // Destroy the enemy (the game object that has this script attached to)
            Destroy(gameObject);
            // Unlike the collision path, a spike named "Beam" is not destroyed by the hit.
            if(col.gameObject.name != "Beam")
            {
            	Destroy(col.gameObject);
            }
            
        }

        if(col.gameObject.tag == "Cubes" || col.gameObject.tag == "Cubes2")
        {
        	// A height of exactly 1.2 fails both of the first two tests and gets the three-jump
        	// sequence.
        	if(col.transform.localScale.y < 1.2f)
        	{
				Jump();
			}
			else if(col.transform.localScale.y < 3.0f && col.transform.localScale.y > 1.2f)
			{
				StartCoroutine("XXJump");
			}
			else
			{
				StartCoroutine("XXXJump");
			}
        }
    }


    IEnumerator XXJump()
	{
		yield return new WaitForSeconds(0.5f);
		Jump();
		yield return new WaitForSeconds(0.5f);
		Jump();
	}

	IEnumerator XXXJump()
	{
		yield return new WaitForSeconds(0.2f);
		Jump();
		yield return new WaitForSeconds(0.2f);
		Jump();
		yield return new WaitForSeconds(0.25f);
		Jump();
	}
}
