/*
 * Resets shared state before each scene start: a new folder for saved data, reloaded prefs, and
 * every writable static field of the game's assembly and of one store namespace set back to the
 * value read on the first call. It then starts the scene through the player; the other members
 * wrap the player's commands and the engine log. Tests run one at a time because they all share
 * this static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Starts a scene through the player as a fresh start of the game would: new saved data, and the
/// game's static fields back to their first values.
public static class Game
{
	static System.Collections.Generic.Dictionary<FieldInfo, object> firstValues;

	public static void Start(string scene, Action inspector = null)
	{
		// A new folder for each start keeps files saved by one test out of the next.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		PlayerPrefs.Reload();
		// The first values are read only on the first Start, before any test has changed them;
		// readonly and constant fields are skipped because they cannot be set back this way.
		if (firstValues == null)
			firstValues = typeof(globals).Assembly.GetTypes().Concat(typeof(Soomla.Store.StoreInventory).Assembly.GetTypes().Where(t => t.Namespace == "Soomla.Store"))
				.Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var f in firstValues) f.Key.SetValue(null, Copy(f.Value));
		WWW.RedirectTo = "http://127.0.0.1:9/";
		Engine.Output = TextWriter.Null;
		Player.Start(scene, inspector);
	}

	/// <summary>
	/// Arrays are cloned and generic collections are rebuilt from themselves, so a test that
	/// changes them leaves the recorded first value as it was; any other value is reused unchanged.
	/// </summary>
	static object Copy(object v)
	{
		if (v is Array a) return a.Clone();
		return v is System.Collections.ICollection && v.GetType().IsGenericType ? Activator.CreateInstance(v.GetType(), v) : v;
	}

	public static void Do(params string[] commands) { foreach (string c in commands) Player.Execute(c); }

	public static bool Logged(string text) { return Engine.LogLines.Any(l => l.Contains(text)); }

	public static int Count(string text) { return Engine.LogLines.Count(l => l.Contains(text)); }

	public static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	/// The screen point of an object's position, for taps.
	public static string At(GameObject go)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
		// Invariant culture writes the coordinates with a dot whatever the machine's culture,
		// giving the form that tap commands use.
		return s.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + s.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
