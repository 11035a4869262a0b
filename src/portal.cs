/*
 * Handles trigger contacts for portal objects, choosing behaviour by the object's name. Portal or
 * its clone destroys entering objects tagged Cubes. Portal 1, on the player's first entry, swaps
 * its button visuals, plays a sound and spawns an effect. One second later it disables the sibling
 * Electricity collider. From that entry on, Update eases that object's Target toward y = -1 every
 * frame.
 */
using UnityEngine;
using System.Collections;

public class portal : MonoBehaviour {

	private bool pressed;

	void OnTriggerEnter(Collider col)
	{
	    if (name == "Portal" || name == "Portal(Clone)" )
	    {
	        if (col.gameObject.tag == "Cubes")
	        {
	            Destroy(col.gameObject);
	        }
	    }
		else if (name == "Portal 1") {
			if(col.gameObject.name == "Player" && !pressed)
			{
				// pressed is never reset, so the coroutine runs at most once per instance.
				pressed = true;
				StartCoroutine("LazerOff");
			}
		}
	}
	
	void Update()
	{
		if (pressed) {
			Vector3 source = this.transform.parent.transform.Find("Electricity").transform.Find("Target").transform.position;
			this.transform.parent.transform.Find("Electricity").transform.Find("Target").transform.position = Vector3.Lerp(source, new Vector3(source.x, -1, source.z), Time.deltaTime * 3.5f);
		}
	}
	
	IEnumerator LazerOff()
	{
		transform.Find("PortalBtn").gameObject.SetActive(false);
		transform.Find("PortalBtnON").gameObject.SetActive(true);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Portal") as AudioClip);	
		Instantiate(Resources.Load("ExplodeFx") as GameObject, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		transform.parent.transform.Find("Electricity").GetComponent<BoxCollider>().enabled = false;
		
	}
}
