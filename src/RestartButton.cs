/*
 * Reloads the currently loaded scene when this object is clicked.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour
{
		private void OnMouseDown ()
		{
				Application.LoadLevel (Application.loadedLevel);
		}
}
