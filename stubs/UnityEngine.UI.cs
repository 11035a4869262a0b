// Stand-in for Unity's UI package (UnityEngine.UI): Text, Image and Button, keeping their state;
// nothing is drawn. Button.onClick is wired by the host as a scene would. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";

		internal override string Describe() { return "text \"" + text.Replace("\n", "\\n") + "\""; }
	}

	public class Image : Behaviour
	{
		float fill = 1;

		public Color color = Color.white;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }

		internal override string Describe() { return $"fill {fill:0.000} colour {color}"; }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) { listeners.Add(call); }

			public void Invoke()
			{
				foreach (var call in listeners)
				{
					try { call(); }
					catch (Exception e) { Host.Report(e); }
				}
			}
		}

		internal override string Describe() { return $"button {(enabled ? "on" : "off")} interactable {interactable}"; }
	}
}
