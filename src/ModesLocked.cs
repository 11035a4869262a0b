/*
 * Shows or hides a level button's lock each frame from the stored LvlUnlocked count; the button
 * named "Extreme Level" opens at 17 or more.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModesLocked : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(this.gameObject.name != "Extreme Level")
		{
			// The name from its fifth character on must parse as an integer, or int.Parse throws;
			// level 3 stays locked while LvlUnlocked is 2 or less.
			int number = int.Parse(this.gameObject.name.Substring(4));
			if(number >= PlayerPrefs.GetInt("LvlUnlocked") + 1)
			{
				this.gameObject.transform.Find("Locked").gameObject.SetActive(true);
			}
			else
			{
				this.gameObject.transform.Find("Locked").gameObject.SetActive(false);
				this.gameObject.GetComponent<Button>().interactable = true;
			}
		}
		else
		{
			if(PlayerPrefs.GetInt("LvlUnlocked") >= 17)
			{
				this.gameObject.transform.Find("Locked").gameObject.SetActive(false);
				this.gameObject.GetComponent<Button>().interactable = true;
			}
			else
			{
				this.gameObject.transform.Find("Locked").gameObject.SetActive(true);
			}
		}
	}
}
