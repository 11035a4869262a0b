// Stand-in for the core of the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform, written from how src/ calls them. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Gone(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && Gone(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Host.destroys.Add((obj, Host.now + t)); }
		public static void DontDestroyOnLoad(Object obj) { (obj as GameObject ?? ((Component)obj).gameObject).transform.root.gameObject.kept = true; }

		public static Object FindObjectOfType(Type type) { return Host.First(g => g.components.Exists(type.IsInstanceOfType), true)?.components.Find(type.IsInstanceOfType); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		/// <summary>
		/// The argument is cast to GameObject, so passing a component throws InvalidCastException
		/// here. Unity instead copies the component's whole GameObject and returns the copied
		/// component.
		/// </summary>
		public static Object Instantiate(Object original) { return Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation); }

		/// <summary>Copies a GameObject with its children and components; references inside the copy point into it.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			var copy = CopyTree((GameObject)original, map);
			foreach (var component in map.Values.OfType<Component>())
				for (var type = component.GetType(); type != typeof(object); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(component, Remap(field.GetValue(component), map));
			copy.name = original.name + "(Clone)";
			copy.transform.parentTransform = null;
			Host.roots.Add(copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (Host.live && copy.activeSelf) copy.Activate();
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<object, object> map)
		{
			var copy = (GameObject)original.MemberwiseClone();
			copy.components = new List<Component>();
			copy.kept = false;
			map[original] = copy;
			foreach (var component in original.components)
			{
				var clone = (Component)component.MemberwiseClone();
				map[component] = clone;
				copy.components.Add(clone);
				clone.Copied();
			}
			foreach (var child in original.transform.children) CopyTree(child.gameObject, map);
			copy.transform.children = original.transform.children.Select(c => (Transform)map[c]).ToList();
			return copy;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value != null && map.TryGetValue(value, out var mapped) ? mapped : value;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			var transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.roots.Add(this);
			foreach (var type in types.Where(t => t != typeof(RectTransform))) AddComponent(type);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (Host.live && activeInHierarchy && component is MonoBehaviour script) script.Activate();
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was && !activeInHierarchy) Deactivate();
			else if (!was && activeInHierarchy && Host.live) Activate();
		}

		/// <summary>Awake (first time) and OnEnable for this object and its active children.</summary>
		internal void Activate()
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Activate();
			foreach (var child in transform.children.ToList()) if (child.gameObject.activeSelf) child.gameObject.Activate();
		}

		void Deactivate()
		{
			foreach (var script in components.OfType<MonoBehaviour>()) { script.live = false; Host.routines.ForEach(r => r.dead |= r.owner == script); }
			foreach (var child in transform.children) if (child.gameObject.activeSelf) child.gameObject.Deactivate();
		}

		public static GameObject Find(string name)
		{
			if (!name.Contains('/')) return Host.First(g => g.name == name, true);
			var parts = name.Split('/');
			var found = Host.roots.FirstOrDefault(g => g.activeSelf && g.name == parts[0])?.transform;
			foreach (var part in parts.Skip(1)) found = found?.Find(part);
			return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Objects().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>Called on a component's copy made by Instantiate, to give it state of its own.</summary>
		internal virtual void Copied() { }

		/// <summary>This component's state for the host's show line, or null.</summary>
		internal virtual string Describe() { return null; }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour script)
				{
					if (!value) script.live = false;
					else if (Host.live && gameObject.activeInHierarchy) script.Activate();
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		internal override void Copied() { awoken = started = live = false; }

		internal void Activate()
		{
			if (!awoken) { awoken = true; Host.Send(this, "Awake"); }
			if (enabled && !live && !destroyed && gameObject.activeInHierarchy) { live = true; Host.Send(this, "OnEnable"); }
		}

		public static void print(object message) { Console.WriteLine(message); }

		public void StartCoroutine(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Host.Run(this, methodName, (IEnumerator)method.Invoke(this, null));
		}

		public void StartCoroutine(IEnumerator routine) { Host.Run(this, null, routine); }

		public void StopCoroutine(string methodName) { Host.routines.ForEach(r => r.dead |= r.owner == this && r.name == methodName); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, next = Host.now + time, rate = repeatRate });
		}

		public void CancelInvoke() { Host.invokes.ForEach(i => i.dead |= i.owner == this); }
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// Setting rotation changes only this transform: children are neither turned about it nor
		/// moved. In Unity they turn with their parent; here, only position changes reach children,
		/// through Shift.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		/// <summary>World position; moving a transform moves its children with it.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set { Shift(value - worldPosition); }
		}

		void Shift(Vector3 delta)
		{
			worldPosition += delta;
			foreach (var child in children) child.Shift(delta);
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this); else Host.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this); else Host.roots.Add(gameObject);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// Only direct children are matched by name, so a path such as "Tutorial/Tutorial Bubble"
		/// finds nothing. Unity's Transform.Find follows slash-separated paths.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	public class RectTransform : Transform { }
}
