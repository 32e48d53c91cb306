/*
 * Maps each scene name to the builder that Engine uses for it. Indexer assignment replaces
 * entries, so each call to Register leaves one builder per name.
 */
using UnityEngine;

/// One builder per scene name.
public static class SceneList
{
	public static void Register()
	{
		Engine.Scenes["Intro"] = IntroScene.Build;
		Engine.Scenes["Home"] = HomeScene.Build;
		Engine.Scenes["MenuGames"] = MenuGamesScene.Build;
		Engine.Scenes["ActivitiesMain"] = MenuScreens.ActivitiesMain;
		Engine.Scenes["ArjunaPuzzle"] = MenuScreens.ArjunaPuzzle;
		Engine.Scenes["Loading"] = MenuScreens.Loading;
		Engine.Scenes["secondScene"] = MenuScreens.SecondScene;
		Engine.Scenes["SingSong"] = SingSongScene.Build;
		Engine.Scenes["StoryLoader"] = StoryScenes.StoryLoader;
		Engine.Scenes["Story"] = StoryScenes.Story;
		Engine.Scenes["AboutMahabharata"] = AboutScene.Build;
		Engine.Scenes["ArjunaQuiz"] = QuizScene.Build;
		Engine.Scenes["storeScene"] = StoreScene.Build;
		Engine.Scenes["ArjunaColouring"] = ColouringScene.Build;
		Engine.Scenes["PuzzleKrishna"] = PuzzleScene.Build;
		Engine.Scenes["Small3D"] = Small3DScene.Build;
		Engine.Scenes["ArjunaDressup"] = DressupScene.Build;
		// Copying i into n gives each lambda its own value, so "StoryPart3" builds StoryPart(3);
		// lambdas capturing i would all see 20 once the loop ends.
		for (int i = 1; i <= 19; i++) { int n = i; Engine.Scenes["StoryPart" + n] = () => StoryScenes.StoryPart(n); }
	}
}
