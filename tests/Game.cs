using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Starts a scene through the player, with fresh saved data and flags, and runs its commands.
public static class Game
{
	public static void Start(string scene)
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", System.Guid.NewGuid().ToString("N"));
		PlayerPrefs.Reload();
		globals.FULL_VERSION_PACK_ENABLED = false;
		globals.soomlaInitialised = false;
		globals.clickChecker = 1;
		Engine.Output = TextWriter.Null;
		Player.Start(scene);
	}

	public static void Do(params string[] commands) { foreach (string c in commands) Player.Execute(c); }

	public static bool Logged(string text) { return Engine.LogLines.Any(l => l.Contains(text)); }

	public static int Count(string text) { return Engine.LogLines.Count(l => l.Contains(text)); }

	/// The screen point of an object's position, for taps.
	public static string At(GameObject go)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
		return s.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + s.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
