// The example host: does Unity's part for the game's scripts. It registers the scenes and the
// assets Resources serves, loads a scene (0, or the index given as the one argument), then reads
// input lines from standard input and runs them (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Program
{
	const float FrameTime = 1 / 60f;

	public static void Main(string[] args)
	{
		// A fixed seed and a centred mouse give every run the same starting random sequence and
		// pointer position.
		UnityEngine.Random.InitState(0);
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		// Prefabs are registered before any scene loads, because ConnectBalls instantiates "Ball
		// Player" through Resources.Load while it builds its scene.
		Assets();
		BallAssets();
		Host.Scene(0, Runner);
		Host.Scene(1, ConnectBalls);
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var words = Words(line);
			if (words.Count > 0) Run(words);
		}
	}

	/// <summary>Splits a line into words; a name with spaces stands in double quotes.</summary>
	static List<string> Words(string line)
	{
		var words = new List<string>();
		// Splitting on quotes puts quoted text at odd indexes. For example, press "Lvl 1" gives
		// ["press ", "Lvl 1", ""], so the words are "press" and "Lvl 1". An unclosed quote takes
		// the rest of the line as one word.
		var parts = line.Split('"');
		for (int i = 0; i < parts.Length; i++)
		{
			if (i % 2 == 1) words.Add(parts[i]);
			else words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		return words;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame(FrameTime);
	}

	static GameObject Named(string name)
	{
		var found = Host.Named(name);
		// The result is tested with Object's bool conversion, so a destroyed object is reported as
		// unknown too. The possibly null object is still returned.
		if (!found) Console.WriteLine("unknown object: " + name);
		return found;
	}

	static void Run(List<string> words)
	{
		// With only one word, arg is null, so lines that parse a number throw in int.Parse or
		// float.Parse. The "mouse" line also needs a third word.
		string arg = words.Count > 1 ? words[1] : null;
		switch (words[0])
		{
			case "frames": Frames(int.Parse(arg)); break;
			case "mouse": Input.mousePosition = new Vector3(float.Parse(arg), float.Parse(words[2]), 0); break;
			case "down": Down(arg); break;
			case "up": Input.Release("mouse 0"); break;
			case "click": Down(arg); Frames(1); Input.Release("mouse 0"); break;
			case "button": Input.Press(arg, false); Frames(1); break;
			case "hold": Input.Press(arg, true); break;
			case "let": Input.Release(arg); break;
			case "key": Input.Press("key " + Enum.Parse<KeyCode>(arg), false); Frames(1); break;
			case "touch": Touch(int.Parse(arg)); break;
			case "press": Press(arg); break;
			case "collide": Contact(arg, words[2], Host.Collide); break;
			case "trigger": Contact(arg, words[2], Host.Trigger); break;
			case "show": Show(arg); break;
			default: Console.WriteLine("unknown line: " + string.Join(" ", words)); break;
		}
	}

	/// <summary>Button 0 goes down; what the press hit, if named, gets OnMouseDown when it has a collider on.</summary>
	static void Down(string hit)
	{
		Input.Press("mouse 0", true);
		if (hit == null) return;
		var target = Named(hit);
		// Host.Refusal receives the object found (null when unknown) together with its name. Any
		// text it returns stops OnMouseDown from being sent.
		string refusal = Host.Refusal(target, hit);
		if (refusal != null) Console.WriteLine("press refused: " + refusal);
		else Host.SendAll(target, "OnMouseDown");
	}

	static void Touch(int zone)
	{
		var controls = Named("MobileControls");
		if (!controls) return;
		var touchZone = controls.GetComponent<TouchController>().GetZone(zone);
		// The zone is pressed at the screen's centre and released one frame later, then one more
		// frame runs so the release is seen. An index outside 0 to 5 throws in GetZone.
		touchZone.Press(new Vector2(Screen.width / 2, Screen.height / 2));
		Frames(1);
		touchZone.Release();
		Frames(1);
	}

	static void Press(string name)
	{
		var target = Named(name);
		if (!target) return;
		var button = target.GetComponent<Button>();
		var parent = target.transform.parent;
		while (parent && (parent.GetComponent<Button>() == null || parent.GetComponent<Button>().enabled)) parent = parent.parent;
		// Otherwise, the target needs an enabled, interactable Button and must be active in the
		// hierarchy. The level buttons that Runner makes start with interactable false.
		if (parent) Console.WriteLine("press refused: " + name + " is off screen, the Button of " + parent.name + " is disabled");
		else if (button == null || !target.activeInHierarchy || !button.enabled || !button.interactable) Console.WriteLine("press refused: " + name + " is not an enabled, interactable button");
		else button.onClick.Invoke();
	}

	static void Contact(string a, string b, Action<GameObject, GameObject> deliver)
	{
		GameObject first = Named(a), second = Named(b);
		string refusal = Host.Refusal(first, a) ?? Host.Refusal(second, b);
		if (refusal != null) Console.WriteLine("contact refused: " + refusal);
		else deliver(first, second);
	}

	static void Show(string name)
	{
		Console.WriteLine("prefs: " + PlayerPrefs.Dump());
		Console.WriteLine($"time: scale {Time.timeScale:0.00} time {Time.time:0.000}");
		if (name == null) return;
		var target = Named(name);
		if (target) Console.WriteLine(Host.Describe(target));
	}

	/// <summary>A new object under parent (null for a root), where the parent is, with these components.</summary>
	static GameObject Make(GameObject parent, string name, params Type[] types)
	{
		var made = new GameObject(name, types);
		// A root stays where the GameObject constructor left it. A child is moved onto its parent,
		// and because Transform.position shifts children, it then moves along with the parent.
		if (!parent) return made;
		made.transform.parent = parent.transform;
		made.transform.position = parent.transform.position;
		return made;
	}

	static GameObject Off(GameObject gameObject)
	{
		gameObject.SetActive(false);
		return gameObject;
	}

	static GameObject Tagged(GameObject gameObject, string tag)
	{
		gameObject.tag = tag;
		return gameObject;
	}

	static Texture2D[] Textures(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Texture2D(1, 1) { name = name + " " + i }).ToArray();
	}

	static void Sound(string name, float seconds)
	{
		// At 1000 samples a second, Sound("Jump", 1) makes 1000 samples and a clip 1 s long. The
		// int cast drops any fraction of a sample.
		Host.Resource(name, AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false));
	}

	static void Wire(GameObject button, Action onClick)
	{
		// Listeners run in the order they were added. The UI stub reports an exception from one
		// listener and still runs the rest.
		button.GetComponent<Button>().onClick.AddListener(onClick);
	}
}
