// Stand-in for the Unity engine's runtime services: Time, Input, Screen, Application, Debug, Resources,
// PlayerPrefs and WWW. Input is fed by the console player (or a test) through the Set*/Press* calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
		internal static float unscaledStep { get { return Engine.FrameTime; } }
		internal static void Advance() { time += deltaTime; unscaledTime += Engine.FrameTime; }
		internal static void Reset() { time = 0; unscaledTime = 0; timeScale = 1; }
	}

	public enum KeyCode { None, Space, Escape, Return, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		static bool pressed, wasPressed, downNow, upNow;
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>(), nextHeld = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; private set; }

		// The player's side: where the pointer is and whether it is pressed, and which keys are held.
		public static void SetPointer(Vector2 position, bool isPressed) { mousePosition = new Vector3(position.x, position.y, 0); pressed = isPressed; }
		public static void SetKey(KeyCode key, bool isHeld) { if (isHeld) nextHeld.Add(key); else nextHeld.Remove(key); }
		internal static void Reset() { pressed = wasPressed = downNow = upNow = false; held.Clear(); heldBefore.Clear(); nextHeld.Clear(); mousePosition = Vector3.zero; }
		internal static void BeginFrame()
		{
			downNow = pressed && !wasPressed; upNow = !pressed && wasPressed; wasPressed = pressed;
			heldBefore.Clear(); heldBefore.UnionWith(held); held.Clear(); held.UnionWith(nextHeld);
		}

		public static bool GetMouseButton(int b) { return b == 0 && pressed; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && downNow; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && upNow; }
		public static int touchCount { get { return pressed || upNow ? 1 : 0; } }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return held.Contains(k) && !heldBefore.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return !held.Contains(k) && heldBefore.Contains(k); }
	}

	public struct Resolution { public int width, height; }

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public enum UserAuthorization { WebCam, Microphone }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool isEditor { get { return false; } }
		public static bool runInBackground;
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "game-data");
		public static bool quit { get; private set; }
		internal static void Reset() { quit = false; }

		public static void LoadLevel(string name) { Engine.RequestLoad(name, false, null); }
		public static AsyncOperation LoadLevelAsync(string name) { AsyncOperation op = new AsyncOperation(); Engine.RequestLoad(name, false, op); return op; }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { AsyncOperation op = new AsyncOperation(); Engine.RequestLoad(name, true, op); return op; }
		// Every scene is in the build here, so it is streamed at once.
		public static float GetStreamProgressForLevel(string name) { return 1; }
		public static void OpenURL(string url) { Engine.Log("open URL: " + url); }
		public static void Quit() { quit = true; Engine.Log("quit"); }
		public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation { isDone = true }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("log: " + message); }
		public static void LogWarning(object message) { Engine.Log("warning: " + message); }
		public static void LogError(object message) { Engine.Log("error: " + message); }
		public static void LogException(Exception e) { Engine.Log("exception: " + e); }
	}

	public static class Resources
	{
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<(string, string), Object> cache = new Dictionary<(string, string), Object>();

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		/// Reads src/Resources as copied beside the program: .txt/.xml as TextAsset, .wav as AudioClip, .png as Texture2D or Sprite.
		public static Object Load(string path, Type type)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Root, path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
			if (file == null) return null;
			string name = Path.GetFileNameWithoutExtension(file), ext = Path.GetExtension(file).ToLowerInvariant();
			string kind = ext == ".png" && type == typeof(Sprite) ? "sprite" : ext;
			Object o;
			if (cache.TryGetValue((file, kind), out o)) return type.IsInstanceOfType(o) ? o : null;
			if (ext == ".wav") o = AudioClip.FromWav(name, File.ReadAllBytes(file));
			else if (ext == ".txt" || ext == ".xml") o = new TextAsset(File.ReadAllText(file)) { name = name };
			else if (kind == "sprite") o = Sprite.Create(Texture2D.FromPng(name, File.ReadAllBytes(file)), name);
			else if (ext == ".png") o = Texture2D.FromPng(name, File.ReadAllBytes(file));
			cache[(file, kind)] = o;
			return type.IsInstanceOfType(o) ? o : null;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath)) { int i = line.IndexOf('='); if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1); }
				}
				return values;
			}
		}
		public static string GetString(string key, string fallback = "") { string v; return Values.TryGetValue(key, out v) ? v : fallback; }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "=" + kv.Value));
		}
		/// Forget what is in memory, so the next read comes from the file (the stand-in's own, for tests).
		public static void Reload() { values = null; }
	}

	/// A real HTTP GET; offline, or on any failure, it ends with no bytes and an error.
	public class WWW : IDisposable
	{
		/// A setting: when set (or GAME_WWW_REDIRECT is), every request goes to this address instead,
		/// so a test can point the game at a listener on this machine.
		public static string RedirectTo = Environment.GetEnvironmentVariable("GAME_WWW_REDIRECT");
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly System.Threading.Tasks.Task<byte[]> task;
		public string url { get; private set; }
		public WWW(string url)
		{
			this.url = url;
			string target = string.IsNullOrEmpty(RedirectTo) ? url : RedirectTo;
			Engine.Log("http GET: " + target);
			task = http.GetByteArrayAsync(target);
		}
		public int bytesDownloaded { get { return bytes.Length; } }
		/// The frame loop waits for the answer (five seconds at most), so it comes in the next frame.
		public bool isDone { get { Wait(); return true; } }
		public byte[] bytes { get { Wait(); return task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ? task.Result : new byte[0]; } }
		void Wait() { try { task.Wait(); } catch (AggregateException) { } }
		public void Dispose() { }
	}
}
