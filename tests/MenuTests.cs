/*
 * Covers the home menu, the games menu, the IMGUI activity rows and the small scene openers,
 * mostly by sending named messages to objects and checking the loaded level, logged sounds and
 * panel states. Entries with a delay are checked just before and just after it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeMenuTests
{
	static MainMenuController Menu { get { return Game.Find<MainMenuController>(); } }

	[Fact]
	public void LanguagesPanelsAndEntriesWork()
	{
		Game.Start("Home");
		// The title sound plays between 2.9 and 3.1 seconds after the start.
		Game.Do("wait 2.9");
		Assert.False(Game.Logged("sound: EnglishTitle"));
		Game.Do("wait 0.2");
		Assert.True(Game.Logged("sound: EnglishTitle (IntroTitleAudio)"));

		Game.Do("send MainMenu selectLanguageBar");
		Assert.True(Menu.languageDisplay.activeSelf);
		// Picking a language swaps the logo, plays that language's title and closes the list;
		// after Malayalam, entry 9 of the list text turns green.
		Game.Do("send MainMenu languageSelectionFn LangHindi");
		Assert.Equal("HindiLogo", Menu.newLogo.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Game.Logged("sound: HindiTitle (IntroTitleAudio)"));
		Assert.False(Menu.languageDisplay.activeSelf);
		Game.Do("send MainMenu languageSelectionFn LangMalayalam");
		Assert.Equal("MalayalamLogo", Menu.newLogo.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(Color.green, Menu.LangSelectionText[9].color);

		// The help panel is up by 0.4 seconds, but sound pauses only between 0.4 and 0.6. Hiding
		// help resumes sound and leaves clickChecker at -1, while hiding quotes leaves it at 1.
		Game.Do("send MainMenu ShowHelp", "wait 0.4");
		Assert.True(Menu.panelHelp.activeSelf);
		Assert.False(AudioListener.pause);
		Game.Do("wait 0.2");
		Assert.True(AudioListener.pause);
		Game.Do("send MainMenu HideHelp");
		Assert.False(AudioListener.pause);
		Assert.Equal(-1, globals.clickChecker);
		Game.Do("send MainMenu ShowQuotes", "wait 0.6");
		Assert.True(Menu.panelQuotes.activeSelf);
		Assert.True(AudioListener.pause);
		Game.Do("send MainMenu HideQuotes");
		Assert.False(AudioListener.pause);
		Assert.Equal(1, globals.clickChecker);

		// The more-apps entry opens its address between 0.4 and 0.6 seconds after the message.
		Game.Do("send MainMenu OpenMoreApps", "wait 0.4");
		Assert.False(Game.Logged("open URL"));
		Game.Do("wait 0.2");
		Assert.True(Game.Logged("open URL: http://www.studio.example"));

		// The read-me entry loads StoryLoader at once with AUTO_PLAY on, while the plain story
		// entry below turns it off.
		Game.Do("send MainMenu OpenStoryReadMe");
		Assert.Equal("StoryLoader", Application.loadedLevelName);
		Assert.True(StoryController.AUTO_PLAY);
	}

	[Theory]
	[InlineData("OpenMenuGames", "MenuGames")]
	[InlineData("OpenFamilyTree", "FamilyTree")]
	[InlineData("LoadMahabharata", "AboutMahabharata")]
	public void MenuEntriesLoadTheirSceneASecondLater(string entry, string scene)
	{
		Game.Start("Home");
		Game.Do("send MainMenu " + entry, "wait 0.9");
		Assert.Equal("Home", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void OpenStoryAndTheStoreLoadAtOnce()
	{
		Game.Start("Home");
		StoryController.AUTO_PLAY = true;
		Game.Do("send MainMenu OpenStory");
		Assert.Equal("StoryLoader", Application.loadedLevelName);
		Assert.False(StoryController.AUTO_PLAY);
		Game.Start("Home");
		Game.Do("send MainMenu openStore");
		Assert.Equal("storeScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheLanguageBoxShowsTheSelectedLanguagesSlot()
	{
		// The flags are set through the callback handed to Start; with comboPack and french on,
		// the language box and logo show the French sprites.
		Game.Start("Home", () => { Menu.comboPack = true; Menu.french = true; });
		Assert.Equal("LanguageBoxFrench", Menu.languageDisplayBoxImage.sprite.name);
		Assert.Equal("FrenchLogo", Menu.newLogo.GetComponent<SpriteRenderer>().sprite.name);
	}
}

public class GamesMenuTests
{
	[Fact]
	public void EntriesTurnTheLogoAndLoadTheirScenes()
	{
		Game.Start("MenuGames");
		GameObject logo = GameObject.Find("LoadingLogo");
		// Half a second in, the loading logo has turned about 45 degrees, and the scene loads by
		// 1.05 seconds.
		Game.Do("send MenuGames OpenSingSongBird", "wait 0.5");
		Assert.InRange(logo.transform.eulerAngles.z, 44, 47);
		Assert.Equal("MenuGames", Application.loadedLevelName);
		Game.Do("wait 0.55");
		Assert.Equal("SingSong", Application.loadedLevelName);

		// These entries load their scenes within the same step as the message.
		foreach (var (entry, scene) in new[] { ("LoadPuzzle", "ArjunaPuzzle"), ("LoadDress", "ArjunaDressup"), ("LoadQuiz", "ArjunaQuiz"), ("LoadDraw", "ArjunaColouring"), ("OpenMainMenu", "Home") })
		{
			Game.Start("MenuGames");
			Game.Do("send MenuGames " + entry);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Game.Start("MenuGames");
		Game.Do("send MenuGames CloseApp");
		// Closing the app only sets Application.quit, so the test can read it.
		Assert.True(Application.quit);
	}
}

public class ImguiMenuTests
{
	[Fact]
	public void ARowsButtonLoadsItsSceneAndAPickDisablesEveryRow()
	{
		Game.Start("ActivitiesMain");
		// The tap at 890 390 falls on a row's button and loads the dressup scene.
		Game.Do("tap 890 390");
		Assert.Equal("ArjunaDressup", Application.loadedLevelName);

		Game.Start("ArjunaPuzzle");
		// The tap at y 10 hits no row, and the one at y 323 loads PuzzleBhima even though the log
		// says that scene is not registered.
		Game.Do("tap 890 10");
		Assert.Equal("ArjunaPuzzle", Application.loadedLevelName);
		Game.Do("tap 890 323");
		Assert.Equal("PuzzleBhima", Application.loadedLevelName);
		Assert.True(Game.Logged("scene: PuzzleBhima is not registered here"));

		Game.Start("ActivitiesMain");
		// With activity 3 already marked chosen, a tap loads nothing, and each button line on
		// GUI.Screen ends in "(disabled)".
		Game.Find<ActivitiesMainScreen>().boolActivitySelected[3] = true;
		Game.Do("tap 890 457");
		Assert.Equal("ActivitiesMain", Application.loadedLevelName);
		Assert.All(GUI.Screen.FindAll(l => l.StartsWith("button")), l => Assert.EndsWith("(disabled)", l));
	}
}

public class SceneOpenerTests
{
	[Fact]
	public void OpenersLoadTheirScenes()
	{
		Game.Start("Home");
		// The message's argument names the scene, which loads about a second later.
		Game.Do("send OpenScene OpenLevel Story", "wait 0.9");
		Assert.Equal("Home", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("Story", Application.loadedLevelName);

		Game.Start("Home");
		Game.Do("send StoreButton loadStoreScene");
		Assert.Equal("storeScene", Application.loadedLevelName);

		Game.Start("MenuGames");
		// Pressing on the opener alone loads nothing, and the release loads the puzzle.
		Game.Do("down 128 77");
		Assert.Equal("MenuGames", Application.loadedLevelName);
		Game.Do("up");
		Assert.Equal("ArjunaPuzzle", Application.loadedLevelName);

		Game.Start("MenuGames");
		ActivitySelection selection = Game.Find<ActivitySelection>();
		selection.playAudio(Make.Clip("Pick"));
		Assert.True(Game.Logged("sound: Pick (GameSelectionAudio)"));
		Game.Do("send ActivitySelection openScene ArjunaColouring");
		Assert.Equal("ArjunaColouring", Application.loadedLevelName);

		// The Loading scene moves straight on to Home.
		Game.Start("Loading");
		Assert.Equal("Home", Application.loadedLevelName);

		Game.Start("secondScene");
		Assert.Equal(Color.green, Camera.main.backgroundColor);
		// The camera is kept before the wait, so the colour checked is that of the secondScene
		// camera: green at the start, red after 3 seconds, with thirdScene loaded.
		Camera camera = Camera.main;
		Game.Do("wait 3");
		Assert.Equal(Color.red, camera.backgroundColor);
		Assert.Equal("thirdScene", Application.loadedLevelName);
	}
}
