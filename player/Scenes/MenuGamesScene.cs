/*
 * Builds the games menu and activity hub. The hub holds two character buttons and four activity
 * buttons, each with a hidden highlight, and every activity after the first carries a lock. The
 * dress-up character screen is linked to the hub and starts inactive. ActivitySelection and
 * AccessAllGames share one audio source, and the purchase pop-up starts hidden.
 */
using UnityEngine;

/// "MenuGames": the games menu with its loading logo, a 3D opener (OpenLevel3D) for the puzzle, and
/// the activity hub: characters, activities (named as their scenes), the dress-up character screen,
/// the locks, the purchase pop-up and the store check.
public static class MenuGamesScene
{
	/// <summary>
	/// Index order matters: only index 0, ArjunaPuzzle, is built without a lock.
	/// </summary>
	public static readonly string[] Activities = { "ArjunaPuzzle", "ArjunaQuiz", "ArjunaColouring", "ArjunaDressup" };

	public static void Build()
	{
		Make.Camera();
		Make.Obj("StoreCheck").AddComponent<inappInitializeAndVerify>();
		Make.Obj("LeanTouch").AddComponent<Lean.LeanTouch>();
		MenuGames menu = Make.Obj("MenuGames").AddComponent<MenuGames>();
		menu.loadingLogo = Make.Obj("LoadingLogo", 5, -4);
		// A separate 3D opener for the puzzle, at the bottom left.
		Make.Button("Open3DPuzzle", -5, -4).AddComponent<OpenLevel3D>().sceneName = "ArjunaPuzzle";

		GameObject hubObject = Make.Obj("ActivityHub");
		ActivitySelectionAndPlay hub = hubObject.AddComponent<ActivitySelectionAndPlay>();
		hub.thisGameObject = hubObject;
		hub.homeBGgameObject = Make.Obj("HomeBG", 0, 0);
		hub.homeBGSpriteRenderer = Make.Sprite(hub.homeBGgameObject, "HomeBackground");
		// Both characters are 2x2 buttons at x -4, one at y 2 and one at y -2.
		hub.characterObjects = new[] { Make.Button("Arjuna", -4, 2, 2, 2), Make.Button("Krishna", -4, -2, 2, 2) };
		hub.characterSelectionEffect = Engine.Prefab(Make.Obj("CharacterSelectionEffect"));
		hub.audioSource = Make.Source(Make.Obj("HubAudio"));
		hub.aClipCharacterSelection = Make.Clip("CharacterSelection");
		hub.activityName = Activities;
		hub.activitySelectionObjects = new GameObject[Activities.Length];
		hub.activityHighlightSpriteObjects = new GameObject[Activities.Length];
		for (int i = 0; i < Activities.Length; i++)
		{
			// Activity buttons are 3x1.6, at x 3 and y 3, 1, -1, -3.
			GameObject activity = hub.activitySelectionObjects[i] = Make.Button(Activities[i], 3, 3 - 2 * i, 3, 1.6f);
			activity.AddComponent<ActivitySelectionInfo>().ActivitySelectionAndPlayGameObject = hubObject;
			hub.activityHighlightSpriteObjects[i] = Make.Obj(Activities[i] + "Highlight", 0, 0, activity);
			hub.activityHighlightSpriteObjects[i].SetActive(false);
			// The lock is a child at local (1,0), tagged "locks".
			if (i > 0) Make.Obj("Lock" + Activities[i], 1, 0, activity).tag = "locks";
		}

		GameObject screen = Make.Obj("DressupCharacter");
		DressupCharacter character = screen.AddComponent<DressupCharacter>();
		character.thisGameObject = screen;
		character.ActivitySelectionAndPlayGameObject = hubObject;
		character.gameBGgameObject = Make.Obj("GameBG", 0, 0, screen);
		character.gameBGSpriteRenderer = Make.Sprite(character.gameBGgameObject, "DressupCharacterBackground");
		character.activityHomeIconGameObject = Make.Button("ActivityHomeIcon", 5.5f, 4.2f, 1, 1, screen);
		character.activityHomeIconSpriteRenderer = Make.Sprite(character.activityHomeIconGameObject, "ActivityHomeIcon");
		character.mainMenuIconGameObject = Make.Button("MainMenuIcon", -5.5f, 4.2f, 1, 1, screen);
		character.mainMenuIconSpriteRenderer = Make.Sprite(character.mainMenuIconGameObject, "MainMenuIcon");
		character.ActivityAndMainMenuIconSelectionEffect = Engine.Prefab(Make.Obj("IconSelectionEffect"));
		// The effect position matches the home icon's place, (5.5, 4.2).
		character.iconSelectionEffectInstantiatePosition = Make.Obj("IconEffectPosition", 5.5f, 4.2f, screen).transform;
		hub.DressupCharacterGameObject = screen;
		// Hidden until the hub shows it through DressupCharacterGameObject.
		screen.SetActive(false);

		ActivitySelection selection = Make.Obj("ActivitySelection").AddComponent<ActivitySelection>();
		selection.aSourceGameSelection = Make.Source(Make.Obj("GameSelectionAudio"));
		selection.gameSelectionEffects = new[] { Make.Obj("GameSelectionEffect1"), Make.Obj("GameSelectionEffect2") };
		// The selection effects start hidden.
		foreach (GameObject effect in selection.gameSelectionEffects) effect.SetActive(false);
		AccessAllGames access = Make.Obj("AccessAllGames").AddComponent<AccessAllGames>();
		access.ActivitySelectionGObj = selection.gameObject;
		// Both components are given the same AudioSource, so their sounds play through one source.
		access.aSourceGameSelection = selection.aSourceGameSelection;
		access.clipGameSelection = Make.Clip("GameSelection");
		access.inAppPopUpGO = Make.Obj("InAppPopUp");
		// The purchase pop-up starts hidden.
		access.inAppPopUpGO.SetActive(false);
	}
}
