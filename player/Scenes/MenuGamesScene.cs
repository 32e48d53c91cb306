using UnityEngine;

/// "MenuGames": the games menu with its loading logo, and a 3D opener (OpenLevel3D) for the puzzle.
public static class MenuGamesScene
{
	public static void Build()
	{
		Make.Camera();
		MenuGames menu = Make.Obj("MenuGames").AddComponent<MenuGames>();
		menu.loadingLogo = Make.Obj("LoadingLogo", 5, -4);
		Make.Button("Open3DPuzzle", -5, -4).AddComponent<OpenLevel3D>().sceneName = "ArjunaPuzzle";
	}
}
