// Stand-in for Unity's engine services src/ calls: Time, Input, KeyCode, Screen, Camera, PlayerPrefs,
// Resources, Application, SceneManager, Physics, WaitForSeconds. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.now; } }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None, Space, Escape }

	/// <summary>Input as the host sets it; a "down" is stamped for the next frame and lasts that frame.</summary>
	public static class Input
	{
		static readonly Dictionary<string, int> downFrames = new Dictionary<string, int>();
		static readonly HashSet<string> held = new HashSet<string>();

		public static Vector3 mousePosition { get; set; }

		static bool Down(string name) { return downFrames.TryGetValue(name, out int frame) && frame == Time.frameCount; }

		/// <summary>Host side: presses a mouse button, named button or key (as "key Escape") for the next frame, held if asked.</summary>
		public static void Press(string name, bool hold)
		{
			downFrames[name] = Time.frameCount + 1;
			if (hold) held.Add(name);
		}

		/// <summary>Host side: lets a held mouse button, named button or key go.</summary>
		public static void Release(string name) { held.Remove(name); }

		public static bool GetMouseButtonDown(int button) { return Down("mouse " + button); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse " + button) || Down("mouse " + button); }
		public static bool GetKeyDown(KeyCode key) { return Down("key " + key); }
		public static bool GetButtonDown(string buttonName) { return Down(buttonName) || buttonName == "Pause" && GetKeyDown(KeyCode.Escape); }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName) || GetButtonDown(buttonName); }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	/// <summary>An orthographic camera at its position, size 5, with Screen's aspect.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Host.First(g => g.tag == "MainCamera" && g.GetComponent<Camera>() != null && g.GetComponent<Camera>().enabled, true)?.GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z)); }

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			var at = transform.position;
			return new Vector3(at.x + (position.x - 0.5f) * 2 * orthographicSize * aspect, at.y + (position.y - 0.5f) * 2 * orthographicSize, at.z + position.z);
		}
	}

	/// <summary>Int and float keys kept in memory; 0 when unset.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		/// <summary>Host side: every key with its value.</summary>
		public static string Dump() { return string.Join(" ", values.Select(p => p.Key + "=" + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture))); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Host.resources.TryGetValue(path, out var asset) ? asset : null; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Host.loadedScene; } }
		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Loads at the end of the frame: every object not kept goes and the scene is built again.</summary>
		public static void LoadScene(int sceneBuildIndex) { Host.pendingScene = sceneBuildIndex; }
	}
}
