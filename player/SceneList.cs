using UnityEngine;

/// One builder per scene name.
public static class SceneList
{
	public static void Register()
	{
		Engine.Scenes["Intro"] = IntroScene.Build;
	}
}
