// Stand-in for the Unity player loop: scene loading, frames (Start, FixedUpdate, Update, invokes,
// coroutines, end of frame), script messages and the contacts the host reports. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host side of the engine: what Unity itself does around the scripts.</summary>
	public static class Host
	{
		internal class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public double wake; public int frame; public bool dead; }
		internal class Invocation { public MonoBehaviour owner; public string method; public double next; public float rate; public bool dead; }

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double now;
		internal static bool live;
		internal static int? pendingScene;
		internal static int loadedScene;

		public static void Scene(int index, Action build) { scenes[index] = build; }

		/// <summary>Serves an asset to Resources.Load; a GameObject becomes a prefab, never part of a scene.</summary>
		public static void Resource(string name, Object asset)
		{
			if (asset is GameObject prefab) roots.Remove(prefab);
			resources[name] = asset;
		}

		/// <summary>Destroys every object not kept, builds the scene, then runs Awake and OnEnable in creation order, then Start.</summary>
		public static void Load(int index)
		{
			foreach (var root in roots.Where(r => !r.kept).ToList()) DestroyNow(root);
			live = false;
			scenes[index]();
			loadedScene = index;
			live = true;
			foreach (var gameObject in Objects())
				foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
					if (gameObject.activeInHierarchy) script.Activate();
			StartPending();
		}

		/// <summary>Start for the scripts that have not had it; a new scene has them before any input comes.</summary>
		static void StartPending() { Each(Scripts(), s => !s.started, s => { s.started = true; Send(s, "Start"); }); }

		/// <summary>The active objects of the scene, roots in creation order, depth first.</summary>
		internal static List<GameObject> Objects()
		{
			var found = new List<GameObject>();
			First(g => { found.Add(g); return false; }, true);
			return found;
		}

		/// <summary>The first object of the scene, in the order of Objects, that matches.</summary>
		internal static GameObject First(Func<GameObject, bool> match, bool activeOnly)
		{
			GameObject Walk(GameObject g)
			{
				if (activeOnly && !g.activeSelf) return null;
				if (match(g)) return g;
				foreach (var child in g.transform.children)
				{
					var found = Walk(child.gameObject);
					if (found != null) return found;
				}
				return null;
			}
			foreach (var root in roots)
			{
				var found = Walk(root);
				if (found != null) return found;
			}
			return null;
		}

		static bool Runs(MonoBehaviour script) { return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy; }

		static void Each(List<MonoBehaviour> scripts, Func<MonoBehaviour, bool> which, Action<MonoBehaviour> act)
		{
			foreach (var script in scripts) if (Runs(script) && which(script)) act(script);
		}

		static List<MonoBehaviour> Scripts() { return Objects().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		public static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			StartPending();
			var scripts = Scripts();
			Each(scripts, s => s.started, s => Send(s, "FixedUpdate"));
			Each(scripts, s => s.started, s => Send(s, "Update"));
			foreach (var invoke in invokes.ToList())
				while (!invoke.dead && !invoke.owner.destroyed && now >= invoke.next)
				{
					invoke.next += invoke.rate;
					Send(invoke.owner, invoke.method);
				}
			invokes.RemoveAll(i => i.dead || i.owner.destroyed);
			foreach (var routine in routines.ToList())
				if (!routine.dead && Time.frameCount > routine.frame && now >= routine.wake) Step(routine);
			routines.RemoveAll(r => r.dead);
			foreach (var destroy in destroys.Where(d => d.at <= now).ToList())
			{
				destroys.Remove(destroy);
				if (destroy.target is GameObject g && g) DestroyNow(g);
			}
			if (pendingScene is int scene)
			{
				pendingScene = null;
				Load(scene);
			}
		}

		static void DestroyNow(GameObject gameObject)
		{
			foreach (var child in gameObject.transform.children.ToList()) DestroyNow(child.gameObject);
			if (gameObject.transform.parent != null) gameObject.transform.parent.children.Remove(gameObject.transform); else roots.Remove(gameObject);
			gameObject.destroyed = true;
			foreach (var component in gameObject.components) component.destroyed = true;
			routines.ForEach(r => r.dead |= r.owner.destroyed);
			invokes.ForEach(i => i.dead |= i.owner.destroyed);
		}

		internal static void Run(MonoBehaviour owner, string name, IEnumerator body)
		{
			var routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext()) { routine.dead = true; return; }
			}
			catch (Exception e)
			{
				routine.dead = true;
				Report(e);
				return;
			}
			routine.frame = Time.frameCount;
			routine.wake = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
		}

		/// <summary>Calls a message on a script by name, public or private, with or without its argument.</summary>
		public static void Send(MonoBehaviour script, string message, object argument = null)
		{
			var key = (script.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		/// <summary>Writes an exception to the console as Unity does; the frame goes on.</summary>
		public static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>Sends a message to every script of an object, enabled or not, as Unity does for contacts.</summary>
		public static void SendAll(GameObject target, string message, object argument = null)
		{
			foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, argument);
		}

		/// <summary>Why a contact with this object is refused, or null.</summary>
		public static string Refusal(GameObject target, string name)
		{
			if (!target) return name + " is missing";
			if (!target.activeInHierarchy) return name + " is inactive";
			Behaviour collider = target.GetComponent<Collider>() ?? (Behaviour)target.GetComponent<Collider2D>();
			if (collider == null) return name + " has no collider";
			return collider.enabled ? null : name + " has its collider off";
		}

		static bool TwoD(GameObject a, GameObject b) { return a.GetComponent<Collider>() == null && b.GetComponent<Collider>() == null; }

		/// <summary>A and B touch: OnCollisionEnter (2D with 2D colliders) to both.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			if (TwoD(a, b)) { SendAll(a, "OnCollisionEnter2D", new Collision2D(b)); SendAll(b, "OnCollisionEnter2D", new Collision2D(a)); }
			else { SendAll(a, "OnCollisionEnter", new Collision(b)); SendAll(b, "OnCollisionEnter", new Collision(a)); }
		}

		/// <summary>A enters B's trigger: OnTriggerEnter (2D likewise) to both, each given the other's collider.</summary>
		public static void Trigger(GameObject a, GameObject b)
		{
			if (TwoD(a, b)) { SendAll(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>()); SendAll(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>()); }
			else { SendAll(a, "OnTriggerEnter", b.GetComponent<Collider>()); SendAll(b, "OnTriggerEnter", a.GetComponent<Collider>()); }
		}

		/// <summary>The object of the scene at this name or path from a root, active or not.</summary>
		public static GameObject Named(string path)
		{
			var parts = path.Split('/');
			var found = First(g => g.name == parts[0], false)?.transform;
			foreach (var part in parts.Skip(1)) found = found?.Find(part);
			return found?.gameObject;
		}

		/// <summary>An object's state for the host's show line.</summary>
		public static string Describe(GameObject g)
		{
			var parts = new List<string> { "active " + g.activeInHierarchy, "position " + g.transform.position, "rotation " + g.transform.rotation };
			foreach (var component in g.components.Skip(1))
			{
				string state = component.Describe();
				if (state != null) parts.Add(state);
			}
			var scripts = g.components.OfType<MonoBehaviour>().Where(s => s.enabled).Select(s => s.GetType().Name);
			parts.Add("scripts [" + string.Join(", ", scripts) + "]");
			return g.name + ": " + string.Join("; ", parts);
		}
	}
}
