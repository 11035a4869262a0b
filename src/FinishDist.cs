/*
 * Fills a UI image with how far the player has come toward the finish line along x, while the game
 * isn't over.
 */
using UnityEngine;
using UnityEngine.UI;


public class FinishDist : MonoBehaviour {

	public float Distance;
	public float DistanceStart;
	bool once;

	void OnEnable () {
		once = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("GameOver") == 0)
		{
			Vector2 target = new Vector2 (GameObject.Find("Player").transform.position.x, 0);
			Vector2 pos = new Vector2(GameObject.Find("FinishLine").transform.position.x, 0);
			if(once)
			{
				DistanceStart = Vector2.Distance(target, pos);
				once = false;
			}
			Distance = Vector2.Distance(target, pos);
			// fill = 1 - Distance/DistanceStart; for example, 100 at the start and 25 now gives
			// 0.75.
			GetComponent<Image>().fillAmount = ((Distance * -1)/DistanceStart)+1;
		}
		
	}
}
