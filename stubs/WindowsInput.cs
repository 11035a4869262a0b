// Stand-in for the InputSimulator library (WindowsInput), which no registry serves: a simulated key
// press goes into Input for the next frame.
using UnityEngine;

namespace WindowsInput
{
	public enum VirtualKeyCode { SPACE, ESCAPE }

	public static class InputSimulator
	{
		public static void SimulateKeyPress(VirtualKeyCode keyCode) { Input.Press("key " + (keyCode == VirtualKeyCode.ESCAPE ? KeyCode.Escape : KeyCode.Space), false); }
	}
}
