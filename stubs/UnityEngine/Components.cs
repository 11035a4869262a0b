// Stand-in for Unity's built-in components and assets src/ calls: audio, animation, renderers,
// materials, textures, rigidbodies, colliders and contacts. They keep state; nothing is drawn,
// played or simulated. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Keeps the clips played on it (Play, PlayOneShot) until the host shows them.</summary>
	public class AudioSource : Behaviour
	{
		List<string> played = new List<string>();

		public AudioClip clip;
		public bool loop;
		public float pitch = 1;
		float level = 1;
		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

		/// <summary>
		/// Play and PlayOneShot only record the clip's name, or "none" without a clip, and
		/// volumeScale is ignored. Unity's AudioSource plays the clip.
		/// </summary>
		public void Play() { played.Add(clip ? clip.name : "none"); }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip ? clip.name : "none"); }

		internal override void Copied() { played = new List<string>(); }

		internal override string Describe()
		{
			string state = $"audio {(enabled ? "on" : "off")} clip {(clip ? clip.name : "none")} loop {loop} pitch {pitch:0.00} volume {volume:0.00} played [{string.Join(", ", played)}]";
			played.Clear();
			return state;
		}
	}

	public enum FFTWindow { Rectangular }

	/// <summary>The camera's listener; its volume is the game's master volume.</summary>
	public class AudioListener : Behaviour
	{
		public static float volume = 1;

		internal override string Describe() { return $"listener volume {volume:0.00}"; }

		/// <summary>No sound is played here, so the spectrum is all zeros.</summary>
		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window) { System.Array.Clear(samples, 0, samples.Length); }
	}

	/// <summary>Keeps the triggers set on it.</summary>
	public class Animator : Behaviour
	{
		List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }

		internal override void Copied() { triggers = new List<string>(); }
		internal override string Describe() { return $"animator {(enabled ? "on" : "off")} triggers [{string.Join(", ", triggers)}]"; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored and not kept, whereas a Unity Texture2D reports them
		/// through its width and height properties.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	/// <summary>Reading material gives this renderer a copy of its own, as Unity does.</summary>
	public class Renderer : Behaviour
	{
		Material shared = new Material { name = "Default" };
		bool own;

		public Material material
		{
			get
			{
				if (!own) shared = new Material { name = shared.name, mainTexture = shared.mainTexture, color = shared.color, mainTextureOffset = shared.mainTextureOffset, mainTextureScale = shared.mainTextureScale };
				own = true;
				return shared;
			}
			set { shared = value; own = false; }
		}

		internal override void Copied() { own = false; }
		internal override string Describe() { return $"{GetType().Name} {(enabled ? "on" : "off")} material {shared.name} texture {(shared.mainTexture ? shared.mainTexture.name : "none")} colour {shared.color}"; }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;

		internal override string Describe() { return $"sprite {(enabled ? "on" : "off")} colour {color}"; }
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }

		internal override string Describe() { return $"line {(enabled ? "on" : "off")} from {positions[0]} to {positions[1]}"; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;

		internal override string Describe() { return "emission " + enableEmission; }
	}

	/// <summary>AddForce adds force × 0.02 / mass to the velocity (one physics step); nothing moves by itself.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1;

		public void AddForce(Vector3 force) { velocity += force * (0.02f / mass); }

		internal override string Describe() { return $"velocity {velocity} gravity {useGravity}"; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;

		public void AddForce(Vector2 force) { velocity += force * (0.02f / mass); }

		internal override string Describe() { return "velocity " + velocity; }
	}

	public class Collider : Behaviour
	{
		internal override string Describe() { return $"{GetType().Name} {(enabled ? "on" : "off")}"; }
	}

	public class BoxCollider : Collider { }

	public class CapsuleCollider : Collider { }

	public class Collider2D : Behaviour
	{
		internal override string Describe() { return $"{GetType().Name} {(enabled ? "on" : "off")}"; }
	}

	public class CircleCollider2D : Collider2D { }

	public class PolygonCollider2D : Collider2D { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}
}
