// Stand-in for the Unity host's frame loop (no Unity API): scenes by name, lifecycle calls, coroutines,
// Invoke, delayed Destroy, the OnMouse* messages and the log. The console player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<string> LogLines = new List<string>();
		public static TextWriter Output = Console.Out;
		public static event Action FrameEnd;
		public static int frameCount;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static List<MonoBehaviour> pendingAwake;
		static readonly List<(string name, bool additive, AsyncOperation op)> loads = new List<(string, bool, AsyncOperation)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static Collider mouseDownOn, mouseOver;

		public static void Log(string line) { LogLines.Add(line); Output.WriteLine(line); }

		/// Everything back to a new start: no objects, time 0, no input (tests call it between runs).
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToArray()) go.DestroyNow();
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); loads.Clear(); LogLines.Clear();
			pendingAwake = null; mouseDownOn = mouseOver = null; FrameEnd = null; frameCount = 0;
			Time.Reset(); Input.Reset(); GUI.ResetFrame(); AudioListener.pause = false; Application.Reset();
		}

		/// Loads a scene now (the start of a run); Application.LoadLevel waits for the end of the frame.
		public static void LoadScene(string name, bool additive = false)
		{
			if (!additive)
			{
				foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToArray()) go.DestroyNow();
				coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
				invokes.RemoveAll(i => i.owner.gameObject.destroyed);
				Application.loadedLevelName = name;
				GUI.Screen.Clear();
			}
			Log("scene: " + name + (additive ? " (additive)" : "") + " loaded");
			Action build;
			if (!Scenes.TryGetValue(name, out build)) { Log("scene: " + name + " is not registered here, so it is empty"); return; }
			Build(build);
		}

		/// Runs a scene builder as the Inspector would: fields are set before Awake, then every active object wakes.
		public static void Build(Action build)
		{
			List<MonoBehaviour> outer = pendingAwake;
			pendingAwake = new List<MonoBehaviour>();
			try { build(); }
			finally
			{
				List<MonoBehaviour> list = pendingAwake;
				pendingAwake = outer;
				foreach (MonoBehaviour m in list) if (!m.destroyed && m.gameObject.activeInHierarchy) Wake(m);
			}
		}

		internal static void Added(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			if (pendingAwake != null) pendingAwake.Add(m);
			else if (c.gameObject.activeInHierarchy) Wake(m);
		}

		static void Wake(MonoBehaviour m)
		{
			if (m.awoken) return;
			m.awoken = true;
			Send(m, "Awake", null);
			if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy) Send(m, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Transform t in go.transform.SelfAndDescendants().ToArray())
			{
				if (t != go.transform && !t.gameObject.activeSelf) continue;
				foreach (Component c in t.gameObject.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null) continue;
					if (nowActive)
					{
						if (pendingAwake != null && !m.awoken) continue;
						if (!m.awoken) Wake(m);
						else if (m.enabled) Send(m, "OnEnable", null);
					}
					else if (m.awoken)
					{
						coroutines.RemoveAll(co => co.owner == m);
						if (m.enabled) Send(m, "OnDisable", null);
					}
				}
			}
		}

		internal static MethodInfo FindMethod(Type t, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((t, name), out m)) return m;
			for (Type k = t; k != null && m == null; k = k.BaseType)
				m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(t, name)] = m;
		}

		/// Calls a message on one component, as Unity does by name; true if it has such a method.
		public static bool Send(Component c, string method, object arg)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = FindMethod(c.GetType(), method);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return true; }
			if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && (method == null || c.routine.GetType().Name.Contains("<" + method + ">")))) c.done = true;
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (co.waiting != null) { if (!co.waiting()) return; co.waiting = null; }
				if (co.stack.Count == 0) { co.done = true; return; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; return; }
				if (co.done) return;
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				// A WaitForEndOfFrame, handled two branches below, resumes in the next frame's
				// coroutine pass here, unlike Unity, which resumes it at the end of the same
				// frame.
				if (y == null) { float f = frameCount; co.waiting = () => frameCount > f; }
				else if (y is WaitForSeconds w) { float at = Time.time + w.seconds; co.waiting = () => Time.time >= at - 1e-4f; }
				else if (y is WaitForEndOfFrame) { int f = frameCount; co.waiting = () => frameCount > f; }
				else if (y is AsyncOperation op) co.waiting = () => op.isDone;
				else if (y is WWW www) co.waiting = () => www.isDone;
				else if (y is Coroutine other) co.waiting = () => other.done;
				else if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				else { float f = frameCount; co.waiting = () => frameCount > f; }
				return;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float t) { invokes.Add((owner, method, Time.time + t)); }
		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add((obj, Time.time + t)); }

		internal static void RequestLoad(string name, bool additive, AsyncOperation op) { loads.Add((name, additive, op)); }

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();
		}

		/// One frame: input, mouse messages, Start, Update, coroutines, Invoke, LateUpdate, OnGUI, then
		/// delayed destroys and scene loads; time moves on by one step scaled by Time.timeScale.
		public static void Step()
		{
			Input.BeginFrame();
			MouseMessages();
			// Step itself sends no FixedUpdate, unlike Unity, which calls it at fixed time steps
			// before Update.
			foreach (MonoBehaviour m in Live().ToArray())
				if (m.enabled && m.awoken && !m.started && !m.destroyed) { m.started = true; Send(m, "Start", null); }
			foreach (MonoBehaviour m in Live().ToArray())
				if (m.enabled && m.started && !m.destroyed && m.gameObject.activeInHierarchy) Send(m, "Update", null);
			foreach (Coroutine co in coroutines.ToArray()) if (!co.owner.destroyed) Advance(co);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			foreach (var inv in invokes.Where(i => Time.time >= i.at - 1e-4f).ToArray())
			{
				invokes.Remove(inv);
				if (!inv.owner.destroyed) Send(inv.owner, inv.method, null);
			}
			foreach (MonoBehaviour m in Live().ToArray())
				if (m.enabled && m.started && !m.destroyed && m.gameObject.activeInHierarchy) Send(m, "LateUpdate", null);
			GUI.ResetFrame();
			// OnGUI runs once a frame here, unlike Unity, which calls it several times a frame,
			// once for each GUI event.
			foreach (MonoBehaviour m in Live().ToArray())
				if (m.enabled && m.started && !m.destroyed && m.gameObject.activeInHierarchy) Send(m, "OnGUI", null);
			if (FrameEnd != null) FrameEnd();
			Animator.AdvanceAll(Time.deltaTime);
			AudioSource.AdvanceAll(Time.unscaledStep);
			foreach (var d in destroys.Where(d => Time.time >= d.at - 1e-4f).ToArray()) { destroys.Remove(d); d.obj.DestroyNow(); }
			foreach (var l in loads.ToArray()) { loads.Remove(l); LoadScene(l.name, l.additive); if (l.op != null) l.op.isDone = true; }
			frameCount++;
			Time.Advance();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++) Step();
		}

		static void MouseMessages()
		{
			Collider hit = null;
			RaycastHit h;
			// The mask -1 hits every layer, Ignore Raycast included, unlike Unity, which sends no
			// OnMouse messages to objects on that layer.
			if (Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out h, Mathf.Infinity, -1)) hit = h.collider;
			if (mouseOver != hit)
			{
				if (mouseOver != null) SendAll(mouseOver, "OnMouseExit");
				if (hit != null) SendAll(hit, "OnMouseEnter");
				mouseOver = hit;
			}
			else if (hit != null) SendAll(hit, "OnMouseOver");
			if (Input.GetMouseButtonDown(0) && hit != null) { mouseDownOn = hit; SendAll(hit, "OnMouseDown"); }
			if (Input.GetMouseButton(0) && mouseDownOn != null && !Input.GetMouseButtonDown(0)) SendAll(mouseDownOn, "OnMouseDrag");
			if (Input.GetMouseButtonUp(0) && mouseDownOn != null)
			{
				Collider down = mouseDownOn;
				mouseDownOn = null;
				SendAll(down, "OnMouseUp");
				if (down == hit) SendAll(down, "OnMouseUpAsButton");
			}
		}

		static void SendAll(Collider c, string method)
		{
			if (c.gameObject == null || c.gameObject.destroyed) return;
			foreach (MonoBehaviour m in c.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (m.enabled && m.awoken) Send(m, method, null);
		}

		/// Takes an object out of the scene, as a prefab asset is: only its Instantiate copies take part.
		public static GameObject Prefab(GameObject go) { foreach (Transform t in go.transform.SelfAndDescendants()) objects.Remove(t.gameObject); return go; }
		public static IEnumerable<GameObject> AllObjects() { return objects.ToArray(); }
		/// The active objects, as the player's `show` prints them.
		public static IEnumerable<GameObject> ActiveObjects() { return objects.Where(g => g.activeInHierarchy).ToArray(); }
	}
}
