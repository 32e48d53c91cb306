// The console player: it does Unity's part. It builds the named scene (Scenes/), runs the frame loop and
// turns typed commands into taps, keys and button presses.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Player.Start(args.Length > 0 ? args[0] : "Intro");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			if (!Player.Execute(line)) break;
		return 0;
	}
}
