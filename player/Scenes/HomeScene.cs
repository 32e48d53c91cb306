/*
 * Builds the main menu controller's objects. The quote and help panels, the new logo, the ten
 * language logos and the language bar all start inactive. The language bar holds one text entry
 * per language.
 */
using UnityEngine;
using UnityEngine.UI;

/// "Home": the main menu with its language bar, logos, help and quotes panels, and the openers
/// (OpenScene, loadStore) on their own buttons.
public static class HomeScene
{
	/// <summary>
	/// Label i goes with menu.options[i]; the loop reads ten entries of options from the
	/// component's own initial value, right after AddComponent.
	/// </summary>
	public static readonly string[] Labels = { "english", "german", "french", "sanskrit", "hindi", "gujarati", "telugu", "tamil", "kannada", "malayalam" };

	public static void Build()
	{
		Make.Camera();
		MainMenuController menu = Make.Obj("MainMenu").AddComponent<MainMenuController>();
		menu.panelQuotes = Make.Obj("PanelQuotes");
		menu.panelHelp = Make.Obj("PanelHelp");
		menu.panelQuotes.SetActive(false);
		menu.panelHelp.SetActive(false);
		menu.quotesAnimatior = menu.panelQuotes.AddComponent<Animator>();
		menu.helpAnimatior = menu.panelHelp.AddComponent<Animator>();
		// The reveal clip lasts 1 second and the intro clip 3 seconds.
		menu._helpAnimClip = new AnimationClip { name = "PopupReveal", length = 1 };
		menu._introAnimClip = new AnimationClip { name = "Intro", length = 3 };
		menu.iconSelectionASource = Make.Source(Make.Obj("IconSelectionAudio"));
		menu._clipIconSelection = Make.Clip("IconSelection", 0.3f);
		// Only the intro source gets a clip up front (10 seconds); the other sources start without
		// one.
		menu.introASource = Make.Source(Make.Obj("IntroAudio"), Make.Clip("IntroMusic", 10));
		menu.introTitleASource = Make.Source(Make.Obj("IntroTitleAudio"));
		menu.newLogo = Make.Obj("NewLogo");
		Make.Sprite(menu.newLogo, null);
		menu.newLogo.SetActive(false);
		menu.languageSelection = Make.Obj("LanguageSelection");
		menu.languageDisplay = Make.Obj("LanguageBar");
		menu.languageDisplay.SetActive(false);
		menu.languageDisplayDefaultColor = Color.white;
		menu.languageDisplaySelectionColor = Color.green;
		menu.languageDisplayBoxImage = Make.Obj("LanguageBox").AddComponent<Image>();
		menu.logo = new GameObject[10];
		menu.LangSelectionText = new Text[10];
		menu.LangSelectionTextObj = new GameObject[10];
		menu.langDisplayBoxSprite = new Sprite[10];
		// The objects are named from options, while the visible text comes from Labels.
		for (int i = 0; i < 10; i++)
		{
			menu.logo[i] = Make.Obj("Logo" + menu.options[i]);
			menu.logo[i].AddComponent<Image>();
			menu.logo[i].SetActive(false);
			menu.LangSelectionTextObj[i] = Make.Obj("Lang" + menu.options[i], 0, 0, menu.languageDisplay);
			menu.LangSelectionText[i] = menu.LangSelectionTextObj[i].AddComponent<Text>();
			menu.LangSelectionText[i].text = Labels[i];
			// Each language has its own box sprite.
			menu.langDisplayBoxSprite[i] = Sprite.Create("LanguageBox" + menu.options[i]);
		}
		Make.Obj("OpenScene").AddComponent<OpenScene>();
		Make.Obj("StoreButton").AddComponent<loadStore>();
		Make.Obj("StoreCheck").AddComponent<inappInitializeAndVerify>();
	}
}
