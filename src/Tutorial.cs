/*
 * Steps a tutorial speech bubble forward each time Next is called, using the bubble's current text
 * as the only record of progress: each known message is replaced by the next one, and unknown text
 * is left as it is. Every call also fires the Player animator's "Next" trigger, whether or not the
 * text changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {
	public void Next() {
		GameObject.Find ("Player").GetComponent<Animator> ().SetTrigger ("Next");
		GameObject text = transform.Find ("Tutorial Bubble").transform.Find ("Tutorial").gameObject;
		// Empty text or "Enjoy!" starts a new run, so replaying the tutorial after it ends begins
		// again here.
		if (text.GetComponent<Text> ().text == string.Empty || text.GetComponent<Text> ().text == "Enjoy!") {
			GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Menu").transform.Find ("Tutorial").GetComponent<Animator> ().SetTrigger ("On");
			text.GetComponent<Text> ().text ="i'm Mr . Dubstep" ;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetTrigger ("Skins");
		} else  if(text.GetComponent<Text> ().text == "i'm Mr . Dubstep") {
			text.GetComponent<Text> ().text ="Jump on Obstacles and Dont fall!" ;
		}else  if(text.GetComponent<Text> ().text == "Jump on Obstacles and Dont fall!") {
			text.GetComponent<Text> ().text ="Here you can change player" ;
		}else  if(text.GetComponent<Text> ().text == "Here you can change player") {
			text.GetComponent<Text> ().text ="See Extras and informations there" ;
		}else  if(text.GetComponent<Text> ().text == "See Extras and informations there") {
			text.GetComponent<Text> ().text ="Control gravity boost \n and drop charge with buttons" ;
		}else  if(text.GetComponent<Text> ().text == "Control gravity boost \n and drop charge with buttons") {
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetTrigger ("SkinsOff");
			GameObject.Find ("Player").GetComponent<Animator> ().enabled = false;
			text.GetComponent<Text> ().text ="Enjoy!" ;
			GetComponent<Animator> ().SetTrigger ("Off");
		}
	}
}
