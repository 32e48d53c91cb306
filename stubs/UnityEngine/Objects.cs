// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
// Lifecycle messages are found by name, as Unity does; the frame loop that calls them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return this == (o as Object); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Returns only the name; Unity's ToString also adds the type in parentheses, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }

		internal virtual Object CloneObject() { return (Object)MemberwiseClone(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)original.CloneObject(); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = original.CloneObject();
			GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
			if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj != null) Engine.ScheduleDestroy(obj, t); }
		internal virtual void DestroyNow() { destroyed = true; }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type t) { return FindObjectsOfType(t).Cast<Object>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
		/// <summary>
		/// Only the components of objects active in the hierarchy are searched, so asking for
		/// GameObject gives an empty array here, while Unity returns the active GameObjects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type t)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (t.IsInstanceOfType(c)) found.Add(c);
			Array a = Array.CreateInstance(t, found.Count);
			for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
			return (Object[])a;
		}
	}

	static class RuntimeHelpers
	{
		public static int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool _active = true;
		/// <summary>
		/// Any string is taken as a tag here; Unity throws when a tag that is not defined in its
		/// tag manager is assigned.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
			foreach (Type t in types) AddComponent(t);
		}

		public bool activeSelf { get { return _active; } }
		public bool activeInHierarchy { get { return !destroyed && _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			if (value == _active || destroyed) return;
			bool was = activeInHierarchy;
			_active = value;
			if (activeInHierarchy != was) Engine.ActiveChanged(this, !was);
		}

		void Attach(Component c) { c.gameObject = this; c.name = name; components.Add(c); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			Attach(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type t) { return components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			foreach (Transform t in transform.SelfAndDescendants())
				if (includeInactive || t.gameObject.activeInHierarchy)
					list.AddRange(t.gameObject.components.Where(c => c is T && !c.destroyed).Cast<T>());
			return list.ToArray();
		}


		public static GameObject Find(string name)
		{
			if (name.Contains("/")) { string[] p = name.Trim('/').Split('/'); GameObject root = Find(p[0]); Transform t = root == null ? null : root.transform.Find(string.Join("/", p.Skip(1))); return t == null ? null : t.gameObject; }
			return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }

		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			foreach (Component c in components.ToArray()) got |= Engine.Send(c, method, value);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver on " + name);
		}
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		/// <summary>
		/// The options argument is ignored: every object is sent DontRequireReceiver, so no error
		/// is logged when nothing answers, whereas Unity logs one under RequireReceiver.
		/// </summary>
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (Transform t in transform.SelfAndDescendants().ToArray())
				if (t.gameObject.activeInHierarchy) t.gameObject.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
		}
		public void BroadcastMessage(string method, SendMessageOptions options) { BroadcastMessage(method, null, options); }

		internal override Object CloneObject()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag; copy.layer = layer; copy._active = _active;
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component cc = c is Transform ? copy.transform : (Component)c.CloneComponent();
				if (c is Transform) { cc.gameObject = copy; ((Transform)cc).CopyLocal((Transform)c); }
				cc.gameObject = copy; cc.name = copy.name;
				copy.components.Add(cc);
			}
			foreach (Transform child in transform.children.ToArray())
				((GameObject)child.gameObject.CloneObject()).transform.SetParent(copy.transform, false);
			foreach (Component cc in copy.components) if (!(cc is Transform)) Engine.Added(cc);
			return copy;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
			if (activeInHierarchy) Engine.ActiveChanged(this, false);
			foreach (Component c in components.ToArray()) { Engine.Send(c, "OnDestroy", null); c.destroyed = true; }
			destroyed = true;
			transform.SetParent(null);
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject == null ? base.name : gameObject.name; } set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessage(method, value, options); }
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.BroadcastMessage(method, value, options); }
		internal virtual Component CloneComponent() { Component c = (Component)MemberwiseClone(); c.ResetClone(); return c; }
		internal virtual void ResetClone() { }
		internal override Object CloneObject() { return gameObject.CloneObject() is GameObject g ? g.GetComponent(GetType()) : null; }
		/// <summary>
		/// A Transform can be destroyed and removed from its object here; Unity refuses to destroy
		/// a Transform and logs an error instead.
		/// </summary>
		internal override void DestroyNow()
		{
			if (destroyed || gameObject == null) return;
			if (this is Behaviour b && b.enabled && gameObject.activeInHierarchy && b is MonoBehaviour m && m.awoken) Engine.Send(this, "OnDisable", null);
			Engine.Send(this, "OnDestroy", null);
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 _localPosition, _localScale = Vector3.one;
		Quaternion _localRotation = Quaternion.identity;
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get { return _parent; } set { SetParent(value); } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		internal IEnumerable<Transform> SelfAndDescendants() { yield return this; foreach (Transform c in children.ToList()) foreach (Transform d in c.SelfAndDescendants()) yield return d; }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
			bool was = gameObject != null && gameObject.activeInHierarchy;
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; Vector3 ps = p == null ? Vector3.one : p.lossyScale; _localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z)); }
			if (gameObject != null && !gameObject.destroyed && gameObject.activeInHierarchy != was) Engine.ActiveChanged(gameObject, !was);
		}
		static float Div(float a, float b) { return b == 0 ? a : a / b; }
		internal void CopyLocal(Transform t) { _localPosition = t._localPosition; _localRotation = t._localRotation; _localScale = t._localScale; }

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
		public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }
		public Quaternion rotation
		{
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { _localRotation = _parent == null ? value : Inverse(_parent.rotation) * value; }
		}
		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
		}
		/// <summary>
		/// Adds the vector straight to localPosition, ignoring the object's rotation; Unity's
		/// Translate(Vector3) moves along the object's own axes in world units.
		/// </summary>
		public void Translate(Vector3 v) { localPosition += v; }
		public void Rotate(Vector3 euler) { _localRotation = _localRotation * Quaternion.Euler(euler); }

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (value == _enabled) return;
				_enabled = value;
				if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal override void ResetClone() { awoken = false; started = false; }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string method, object value = null)
		{
			MethodInfo m = Engine.FindMethod(GetType(), method);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}
		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
		public void Invoke(string method, float time) { Engine.Invoke(this, method, time); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner; internal IEnumerator routine; internal bool done;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal Func<bool> waiting;
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Reads only 0 or 1; Unity's progress also passes through values in between while a scene
		/// loads.
		/// </summary>
		public float progress { get { return isDone ? 1 : 0; } }
	}

	[AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string item) { } }
}
