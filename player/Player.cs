/*
 * Runs a console command loop over a scene built through Engine. Start resets the engine,
 * registers the scene builders, loads the named scene and steps one frame; only then should
 * Execute be called. Run splits each line on whitespace. Each pointer command is a sequence of
 * Pointer calls, and each of those sets the input and advances one frame. The static pointer and
 * pressed fields carry the last position and button state between commands. Send calls a component
 * method or sets a field by reflection, and Screen turns the live objects into the text that
 * `show` prints.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// The command loop: one command a line, as the README lists them.
public static class Player
{
	/// <summary>
	/// Last pointer position; `up` releases here because it takes no coordinates.
	/// </summary>
	static Vector2 pointer;
	/// <summary>
	/// Current button state, which `move` keeps so that a move while held stays a drag.
	/// </summary>
	static bool pressed;

	/// Builds the scene; a test may change what an Inspector would have set before the first frame.
	public static void Start(string scene, Action inspector = null)
	{
		Engine.Reset();
		// Builders are registered before LoadScene is handed a scene name.
		SceneList.Register();
		pointer = Vector2.zero; pressed = false;
		Engine.LoadScene(scene);
		// Runs after the scene's objects exist, so it can edit them, and before the first Step, so
		// the first frame already sees its edits.
		if (inspector != null) inspector();
		Engine.Step();
	}

	/// <summary>
	/// Invariant culture makes "1.5" parse the same under any locale; bad text throws
	/// FormatException, which Execute logs.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Pointer(float x, float y, bool down)
	{
		// Stores the state first so that later `move` and `up` commands read it, then advances
		// exactly one frame.
		pointer = new Vector2(x, y); pressed = down;
		Input.SetPointer(pointer, down);
		Engine.Step();
	}

	/// Runs one command; false for quit. A command that fails is logged in one line, and the next is read.
	public static bool Execute(string line)
	{
		try { return Run(line); }
		catch (Exception e)
		{
			// Methods called through MethodInfo.Invoke in Send arrive wrapped in
			// TargetInvocationException; unwrapping reports the method's own exception type and
			// message.
			Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
			Engine.Log("error: " + line.Trim() + ": " + cause.GetType().Name + ": " + cause.Message);
			// A failed command ends the loop only if the application has quit.
			return !Application.quit;
		}
	}

	static bool Run(string line)
	{
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of blanks,
		// so "  tap  1 2" gives ["tap","1","2"]; a blank line is a no-op that keeps the loop
		// going.
		string[] a = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		switch (a[0])
		{
			// Three frames: released at the point, pressed, released. The press therefore starts
			// on the target instead of sliding there; a missing coordinate throws
			// IndexOutOfRangeException.
			case "tap": Pointer(F(a[1]), F(a[2]), false); Pointer(F(a[1]), F(a[2]), true); Pointer(F(a[1]), F(a[2]), false); break;
			case "down": Pointer(F(a[1]), F(a[2]), true); break;
			case "move": Pointer(F(a[1]), F(a[2]), pressed); break;
			case "up": Pointer(pointer.x, pointer.y, false); break;
			case "hold":
				Pointer(F(a[1]), F(a[2]), false); Pointer(F(a[1]), F(a[2]), true);
				// The third argument is seconds to run while pressed, between the press and
				// release frames.
				Engine.Run(F(a[3]));
				Pointer(F(a[1]), F(a[2]), false);
				break;
			case "drag":
				Pointer(F(a[1]), F(a[2]), false); Pointer(F(a[1]), F(a[2]), true);
				// Twenty interpolated frames while pressed, then a release at the end point: "drag
				// 0 0 10 0" presses at x 0, moves through x 0.5, 1, … 10, and releases at x 10, 23
				// frames in all.
				for (int i = 1; i <= 20; i++) Pointer(F(a[1]) + (F(a[3]) - F(a[1])) * i / 20, F(a[2]) + (F(a[4]) - F(a[2])) * i / 20, true);
				Pointer(F(a[3]), F(a[4]), false);
				break;
			case "key":
				// Parsed case-insensitively, so "space" gives KeyCode.Space; the key is down for
				// one frame and up the next.
				KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true);
				Input.SetKey(k, true); Engine.Step(); Input.SetKey(k, false); Engine.Step();
				break;
			case "wait": Engine.Run(F(a[1])); break;
			// Words after the method are rejoined with single spaces as one argument; with only
			// two words the argument is null, which selects a parameterless method.
			case "send": Send(a[1], a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null); Engine.Step(); break;
			case "show": Engine.Output.WriteLine(Screen()); break;
			case "quit": return false;
			default: Engine.Log("unknown command: " + a[0]); break;
		}
		return !Application.quit;
	}

	/// A uGUI button's OnClick: calls METHOD on the object's component that has it, with ARG
	/// as a number, a string, the component of the object so named that the method takes, or,
	/// for an asset (AudioClip, Sprite, Texture2D), the file so named in src/Resources.
	/// Where no component has such a method, sets the public field so named to ARG, as the
	/// game's other scripts would.
	static void Send(string objectName, string method, string arg)
	{
		// Prefers an active object of that name and falls back to an inactive one; it is used both
		// for the target and for component arguments.
		Func<string, GameObject> named = n => Engine.AllObjects().FirstOrDefault(g => g.name == n && g.activeInHierarchy) ?? Engine.AllObjects().FirstOrDefault(g => g.name == n);
		GameObject go = named(objectName);
		if (go == null) { Engine.Log("send: no object " + objectName); return; }
		foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
		{
			// Takes the first method, public or not, whose name matches and whose parameter count
			// is 0 when there is no argument or 1 when there is; among overloads of equal count,
			// the first that reflection returns wins.
			MethodInfo mi = m.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (mi == null) continue;
			object[] args = null;
			if (arg != null)
			{
				Type t = mi.GetParameters()[0].ParameterType;
				// A component parameter receives that component on the object named by the
				// argument, or null when no such object exists.
				if (typeof(Component).IsAssignableFrom(t)) { GameObject o = named(arg); args = new object[] { o == null ? null : o.GetComponent(t) }; }
				else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
				{
					UnityEngine.Object asset = Resources.Load(arg, t);
					if (asset == null) { Engine.Log("send: no " + t.Name + " " + arg + " in Resources"); return; }
					args = new object[] { asset };
				}
				else args = new object[] { Convert.ChangeType(arg, t, CultureInfo.InvariantCulture) };
			}
			object r = mi.Invoke(m, args);
			// A method returning IEnumerator is started as a coroutine on its own component;
			// otherwise its body would never run past creating the iterator.
			if (r is System.Collections.IEnumerator e) m.StartCoroutine(e);
			// Only the first component with a matching method is called.
			return;
		}
		foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
		{
			// Fallback only: GetField(string) finds public fields, and a null argument skips every
			// field.
			FieldInfo f = m.GetType().GetField(method);
			if (f == null || arg == null) continue;
			f.SetValue(m, Convert.ChangeType(arg, f.FieldType, CultureInfo.InvariantCulture));
			return;
		}
		Engine.Log("send: " + objectName + " has no method or field " + method);
	}

	/// What `show` prints: the scene, the camera's background, active objects with their state (a painted
	/// texture as its size and most frequent colours), IMGUI text and the sounds playing.
	public static string Screen()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// The header line; "(frozen)" marks timeScale 0.
		sb.AppendLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + (Time.timeScale == 0 ? " (frozen)" : "") + (AudioListener.pause ? ", audio paused" : ""));
		Camera cam = Camera.main;
		if (cam != null) sb.AppendLine("  camera background " + cam.backgroundColor);
		foreach (GameObject go in Engine.ActiveObjects())
		{
			// Camera objects are left out of the object list.
			if (go.GetComponent<Camera>() != null) continue;
			sb.Append("  " + go.name + " at " + go.transform.position);
			if (cam != null) { Vector3 s = cam.WorldToScreenPoint(go.transform.position); sb.Append(" screen (" + s.x.ToString("F0", CultureInfo.InvariantCulture) + ", " + s.y.ToString("F0", CultureInfo.InvariantCulture) + ")"); }
			Vector3 sc = go.transform.localScale;
			if (sc != Vector3.one) sb.Append(string.Format(CultureInfo.InvariantCulture, " scale ({0:0.##}, {1:0.##}, {2:0.##})", sc.x, sc.y, sc.z));
			float turn = go.transform.eulerAngles.z;
			// Rotation is printed only when z is not within 0.01 of 0 or 360.
			if (Mathf.Abs(turn) > 0.01f && Mathf.Abs(turn - 360) > 0.01f) sb.Append(" turned " + turn.ToString("F0", CultureInfo.InvariantCulture));
			SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
			if (sr != null) sb.Append(" sprite " + (sr.sprite == null ? "none" : sr.sprite.name) + (sr.color != Color.white ? " " + sr.color : "") + (sr.enabled ? "" : " hidden") + (sr.sortingOrder != 0 ? " order " + sr.sortingOrder : ""));
			Renderer rd = go.GetComponent<Renderer>();
			Texture2D tex = rd == null ? null : rd.material.mainTexture as Texture2D;
			// Groups pixels by their colour text and lists the three most frequent with counts; a
			// 16x12 texture of one colour shows that colour x192.
			if (tex != null) sb.Append(" texture " + tex.width + "x" + tex.height + " " + string.Join(", ", tex.GetPixels().GroupBy(c => c.ToString()).OrderByDescending(g => g.Count()).Take(3).Select(g => g.Key + " x" + g.Count())));
			Image im = go.GetComponent<Image>();
			if (im != null) sb.Append(" image " + (im.sprite == null ? "none" : im.sprite.name) + (im.color != Color.white ? " " + im.color : ""));
			Text tx = go.GetComponent<Text>();
			if (tx != null) sb.Append(" text \"" + tx.text.Trim().Replace("\n", " / ") + "\"");
			Slider sl = go.GetComponent<Slider>();
			if (sl != null) sb.Append(" value " + sl.value.ToString("F2", CultureInfo.InvariantCulture) + "/" + sl.maxValue.ToString("F2", CultureInfo.InvariantCulture));
			Animator an = go.GetComponent<Animator>();
			if (an != null && an.currentState != null) sb.Append(" anim " + an.currentState + (an.enabled ? "" : " (off)"));
			GAF.Core.GAFMovieClip gc = go.GetComponent<GAF.Core.GAFMovieClip>();
			if (gc != null) sb.Append(" clip frame " + gc.currentFrameNumber + (gc.isPlaying() ? " playing" : ""));
			ParticleSystem ps = go.GetComponent<ParticleSystem>();
			if (ps != null && ps.isPlaying) sb.Append(" particles on");
			Collider co = go.GetComponent<Collider>();
			if (co != null && !co.enabled) sb.Append(" collider off");
			sb.AppendLine();
		}
		// The IMGUI text lines gathered in GUI.Screen.
		foreach (string g in GUI.Screen) sb.AppendLine("  gui " + g);
		foreach (AudioSource s in UnityEngine.Object.FindObjectsOfType<AudioSource>())
			if (s.isPlaying) sb.AppendLine("  playing " + s.clip.name + " (" + s.name + ") " + s.time.ToString("F1", CultureInfo.InvariantCulture) + "/" + s.clip.length.ToString("F1", CultureInfo.InvariantCulture) + " s");
		// TrimEnd drops the last line break.
		return sb.ToString().TrimEnd();
	}
}
