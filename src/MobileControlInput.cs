/*
 * Polls six touch zones of a TouchController each frame and passes gestures to every object tagged
 * "Player" through its PlayerMovement component. A tap on the gravity zone calls gravity, a press
 * on special or a tap on drop starts a drop, and holding boost sets the boost flag. A press on
 * pause sends an Escape key press through WindowsInput.
 */
using UnityEngine;
using WindowsInput;

public class MobileControlInput : MonoBehaviour {
	
	public TouchController ctrl;
	
	/// <summary>
	/// Indices passed to ctrl.GetZone, one per control.
	/// </summary>
	public const int ZONE_JUMP = 0;
	public const int ZONE_GRAVITY = 1;
	public const int ZONE_SPECIAL = 2;
	public const int ZONE_DROP = 3;
	public const int ZONE_BOOST = 4;
	public const int ZONE_PAUSE = 5;
	

	void Update ()
	{
		// With no controller assigned, the script does nothing.
		if (ctrl != null)
		{
			TouchZone jump = ctrl.GetZone(ZONE_JUMP);
			TouchZone gravity = ctrl.GetZone(ZONE_GRAVITY);
			TouchZone special = ctrl.GetZone(ZONE_SPECIAL);
			TouchZone drop = ctrl.GetZone(ZONE_DROP);
			TouchZone boost = ctrl.GetZone(ZONE_BOOST);
			TouchZone pause = ctrl.GetZone(ZONE_PAUSE);
			
			if (gravity.JustTapped())
			{
				GameObject [] players = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject player in players)
				{
					player.gameObject.GetComponent<PlayerMovement>().gravity();
				}
			}
			if ( special.JustUniPressed() )
			{
				Vector2 pos = special.GetUniStartPos();

				GameObject [] players = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject player in players)
				{
					player.gameObject.GetComponent<PlayerMovement>().StartDrop();
				}
			}
			if ( drop.JustTapped() )
			{
				Vector2 pos = drop.GetTapPos();
				GameObject [] players = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject player in players)
				{
					player.gameObject.GetComponent<PlayerMovement>().StartDrop();
				}
			}
			// This is checked on every frame the press lasts, so boost is set again each frame;
			// nothing here clears it.
			if (boost.UniPressed() )
			{
				float timeHeldDown = boost.GetMultiTouchDuration();
				Vector2 pos = boost.GetMultiPos();
				Vector2 last_frame_delta = boost.GetMultiDragDelta();
				Vector2 since_press_delta = boost.GetMultiDragDelta(true);
				
				GameObject [] players = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject player in players)
				{
					player.gameObject.GetComponent<PlayerMovement>().boost = true;
				}
				
			}
			if ( pause.JustUniPressed() )
			{
				Vector2 pos = pause.GetUniStartPos();
				InputSimulator.SimulateKeyPress(WindowsInput.VirtualKeyCode.ESCAPE);

			}
		}
	}
	
}
