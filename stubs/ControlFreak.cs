// Stand-in for the Control Freak touch-input package: CFInput answers from Input (as with no
// on-screen binding); TouchController holds touch zones that the host presses and releases.
using UnityEngine;

public static class CFInput
{
	public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
	public static bool GetButtonDown(string buttonName) { return Input.GetButtonDown(buttonName); }
	public static bool GetButton(string buttonName) { return Input.GetButton(buttonName); }
}

public class TouchController : MonoBehaviour
{
	public TouchZone[] touchZones = { new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone() };

	public TouchZone GetZone(int index) { return touchZones[index]; }
}

/// <summary>A touch starts in the frame after Press and ends in the frame after Release; a tap is a touch of at most 0.3 s.</summary>
public class TouchZone
{
	const float TapTime = 0.3f;
	int pressFrame = -1, releaseFrame = -1;
	float pressTime, releaseTime;
	Vector2 position;

	/// <summary>Host side: a finger goes down on the zone.</summary>
	public void Press(Vector2 at)
	{
		pressFrame = Time.frameCount + 1;
		pressTime = Time.time;
		position = at;
	}

	/// <summary>Host side: the finger is lifted.</summary>
	public void Release()
	{
		releaseFrame = Time.frameCount + 1;
		releaseTime = Time.time;
	}

	public bool JustUniPressed() { return pressFrame == Time.frameCount; }
	public bool UniPressed() { return pressFrame >= 0 && pressFrame <= Time.frameCount && (releaseFrame < pressFrame || Time.frameCount < releaseFrame); }
	public bool JustTapped() { return releaseFrame == Time.frameCount && releaseFrame > pressFrame && releaseTime - pressTime <= TapTime; }
	public Vector2 GetUniStartPos() { return position; }
	public Vector2 GetTapPos() { return position; }
	public Vector2 GetMultiPos() { return position; }
	public float GetMultiTouchDuration() { return UniPressed() ? Time.time - pressTime : 0; }
	public Vector2 GetMultiDragDelta(bool sincePress = false) { return new Vector2(0, 0); }
}
