using UnityEngine;

/// The IMGUI activity menus, "ActivitiesMain" (ActivitiesMainScreen) and "ArjunaPuzzle"
/// (PuzzleHomeScreen), and the small openers' scenes "Loading" (SceneLoader) and "secondScene" (changeColor).
public static class MenuScreens
{
	public static void ActivitiesMain()
	{
		Make.Camera();
		ActivitiesMainScreen screen = Make.Obj("ActivitiesMainScreen").AddComponent<ActivitiesMainScreen>();
		screen.guiStyleActivityHighlight = new GUIStyle("highlight");
		screen.guiStyleActivitySelection = new GUIStyle("select");
		screen.txr2DBG = new Texture2D(4, 4) { name = "ActivitiesBackground" };
		screen.strNameOfActivityToLoad = new[] { "ArjunaPuzzle", "ArjunaDressup", "ArjunaQuiz", "ArjunaColouring", "SingSong" };
	}

	public static void ArjunaPuzzle()
	{
		Make.Camera();
		PuzzleHomeScreen screen = Make.Obj("PuzzleHomeScreen").AddComponent<PuzzleHomeScreen>();
		screen.guiStyleActivityHighlight = new GUIStyle("highlight");
		screen.guiStyleActivitySelection = new GUIStyle("select");
		screen.guiStyleSelectedActivityHighlight = new GUIStyle("selected");
		screen.txr2DBG = new Texture2D(4, 4) { name = "PuzzleBackground" };
		screen.strNameOfActivityToLoad = new[] { "PuzzleKrishna", "PuzzleArjuna", "PuzzleBhima", "PuzzleNakula", "" };
	}

	public static void Loading()
	{
		Make.Camera();
		Make.Obj("SceneLoader").AddComponent<SceneLoader>().nameOfSceneToLoad = "Home";
	}

	public static void SecondScene()
	{
		Make.Camera();
		Make.Obj("ChangeColor").AddComponent<changeColor>();
	}
}
