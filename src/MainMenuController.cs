/*
 * Runs the main menu. Start picks a language from the build flags: multilingual resets to index 0,
 * and combo pack takes the first enabled language. It loads that language's logo sprite and title
 * voice-over from Resources under "History/<Language>/Intro/", and plays the title after the intro
 * animation unless the intro already played. Button handlers play the selection click, set
 * introPlayed and load scenes, usually after a short wait. While the language picker is shown,
 * Update keeps logos and list text in step with the static languageSelected. languageSelected and
 * selectedLanguage index options, logo, LangSelectionText and langDisplayBoxSprite, so those
 * arrays must share one language order.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CaptureAndSaveLib;
using System.Collections.Generic;

public class MainMenuController : MonoBehaviour {

	public GameObject panelQuotes;
	public GameObject panelHelp;
	public Animator quotesAnimatior;
	public Animator helpAnimatior;
	public AnimationClip _helpAnimClip;
	public AnimationClip _introAnimClip;
	public AudioSource iconSelectionASource;
	public AudioClip _clipIconSelection;
	/// <summary>
	/// Static, so it keeps its value across scene loads; every navigation handler sets it, and once
	/// true Start no longer schedules checkIntro.
	/// </summary>
	static public bool introPlayed = false;
	public GameObject newLogo;
	//language switcher
	public GameObject[] logo;
	public AudioSource introASource, introTitleASource;
	public AudioClip _titleVO;
	/// <summary>
	/// Indices 0 to 9 here are the language numbers used throughout, and the names are spliced into
	/// Resources paths, so they must match the folder and file names.
	/// </summary>
	public string[] options = new string[]{"English","German","French","Sanskrit","Hindi","Gujarati","Telugu","Tamil","Kannada","Malayalam"};
	public int selectedLanguage;
	/// <summary>
	/// When false, Start loads the chosen language's assets; when true, changeTextColor drives the
	/// logos and list highlighting every frame.
	/// </summary>
	public static bool showLanguageSelection;

	public GameObject languageSelection;

	public GameObject languageDisplay;
	public bool languageBarSelected; //to select, deselect and open language bar 

	public Color languageDisplayDefaultColor;
	public Color languageDisplaySelectionColor;

	public bool multilingual;
	public bool comboPack;
	public bool english;
	public bool german;
	public bool french;
	public bool sanskrit;
	public bool hindi;
	public bool gujarati;
	public bool telugu;
	public bool tamil;
	public bool kannada;
	public bool malayalam;

	public GameObject[] LangSelectionTextObj;
	public Text[] LangSelectionText;
	/// <summary>
	/// Count of LangSelectionTextCombo entries reset to the default colour in languageSelectionFn;
	/// it must not exceed that array's length of 10.
	/// </summary>
	public int noOfLangselectedInComboPack;

	public Image languageDisplayBoxImage;
	public Sprite[] langDisplayBoxSprite;

	public static MainMenuController _scriptAccess;
	public string[] selectedLanguagesCombo = new string[10];
	public Text[] LangSelectionTextCombo = new Text[10];

	private static Rect position = new Rect(10f, 10f, 800f, 100f);

	void Awake () {

		// Set in Awake so other scripts can reach this instance from their own Start.
		_scriptAccess = this;

	}

	// Use this for initialization
	void Start () {
		// Clears any pause left by pauseAudio before a scene change, since AudioListener.pause is
		// global.
		AudioListener.pause = false;

		//language switcher
		options = new string[]{"English","German","French","Sanskrit","Hindi","Gujarati","Telugu","Tamil","Kannada","Malayalam"};
		if(introPlayed == false)
			StartCoroutine("checkIntro");

		// multilingual wins over comboPack and clears every per-language flag, so index 0 is used.
		if(multilingual) {
			selectedLanguage = 0;
			comboPack = false;
			english = false;
			german = false;
			french = false;
			sanskrit = false;
			hindi = false;
			gujarati = false;
			telugu = false;
			tamil = false;
			kannada = false;
			malayalam = false;
		} 
		else if(comboPack) {
			// The first true flag in this order wins; if none is set, selectedLanguage keeps its
			// Inspector value.
			if(english) 
				selectedLanguage = 0;
			else if(german) 
				selectedLanguage = 1;
			else if(french) 
				selectedLanguage = 2;
			else if(sanskrit) 
				selectedLanguage = 3;
			else if(hindi) 
				selectedLanguage = 4;
			else if(gujarati) 
				selectedLanguage = 5;
			else if(telugu) 
				selectedLanguage = 6;
			else if(tamil) 
				selectedLanguage = 7;
			else if(kannada) 
				selectedLanguage = 8;
			else if(malayalam) 
				selectedLanguage = 9;
		}

		if(showLanguageSelection == false) {
			// Example: selectedLanguage 4 gives options[4] "Hindi" and loads
			// "History/Hindi/Intro/HindiLogo"; the same sprite goes to the UI logo and to newLogo.
			languageSelected = selectedLanguage;
			Sprite sprite = Resources.Load<Sprite>("History/" + options[selectedLanguage]+"/Intro/" + options[selectedLanguage]+"Logo");
			logo[selectedLanguage].GetComponent<Image>().sprite = sprite;
			logo[selectedLanguage].SetActive(true);
			newLogo.GetComponent<SpriteRenderer>().sprite = sprite;
			newLogo.SetActive(true);
			_titleVO = Resources.Load<AudioClip>("History/" + options[selectedLanguage]+"/Intro/" + options[selectedLanguage]+"Title");
			// The intro source keeps its existing clip when the language has no title clip.
			if(_titleVO != null) 
				introASource.clip = _titleVO;
		}

		// langDisplayBoxSprite follows the language order; the selected language's slot is used.
		if(langDisplayBoxSprite[selectedLanguage] != null)
			languageDisplayBoxImage.sprite = langDisplayBoxSprite[selectedLanguage]; 

	}

	// Update is called once per frame
	void Update () {
		// Runs every frame; changeTextColor returns without doing anything unless the language
		// picker is shown.
		changeTextColor();
	}

	/// <summary>
	/// Static, shared by Start, changeTextColor and languageSelectionFn, and kept across scene
	/// loads.
	/// </summary>
	public static int languageSelected = 0;

	/// <summary>
	/// Leaves only logo[languageSelected] active among the ten and, outside combo pack, colours
	/// only its LangSelectionText entry with the selection colour. In combo pack the list colours
	/// are left to languageSelectionFn.
	/// </summary>
	void changeTextColor() {
		if(showLanguageSelection) {
			if(languageSelected == 0) {
				logo[0].SetActive(true);
				if(!comboPack)
					LangSelectionText[0].color = languageDisplaySelectionColor;
			}
			else {
				logo[0].SetActive(false);
				if(!comboPack)
					LangSelectionText[0].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 1) {
				logo[1].SetActive(true);
				if(!comboPack)
					LangSelectionText[1].color = languageDisplaySelectionColor;
			}
			else {
				logo[1].SetActive(false);
				if(!comboPack)
					LangSelectionText[1].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 2) {
				logo[2].SetActive(true);
				if(!comboPack)
					LangSelectionText[2].color = languageDisplaySelectionColor;
			}
			else {
				logo[2].SetActive(false);
				if(!comboPack)
					LangSelectionText[2].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 3) {
				logo[3].SetActive(true);
				if(!comboPack)
					LangSelectionText[3].color = languageDisplaySelectionColor;
			}
			else {
				logo[3].SetActive(false);
				if(!comboPack)
					LangSelectionText[3].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 4) {
				logo[4].SetActive(true);
				if(!comboPack)
					LangSelectionText[4].color = languageDisplaySelectionColor;
			}
			else {
				logo[4].SetActive(false);
				if(!comboPack)
					LangSelectionText[4].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 5) {
				logo[5].SetActive(true);
				if(!comboPack)
					LangSelectionText[5].color = languageDisplaySelectionColor;
			}
			else {
				logo[5].SetActive(false);
				if(!comboPack)
					LangSelectionText[5].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 6) {
				logo[6].SetActive(true);
				if(!comboPack)
					LangSelectionText[6].color = languageDisplaySelectionColor;
			}
			else {
				logo[6].SetActive(false);
				if(!comboPack)
					LangSelectionText[6].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 7) {
				logo[7].SetActive(true);
				if(!comboPack)
					LangSelectionText[7].color = languageDisplaySelectionColor;
			}
			else {
				logo[7].SetActive(false);
				if(!comboPack)
					LangSelectionText[7].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 8) {
				logo[8].SetActive(true);
				if(!comboPack)
					LangSelectionText[8].color = languageDisplaySelectionColor;
			}
			else {
				logo[8].SetActive(false);
				if(!comboPack)
					LangSelectionText[8].color = languageDisplayDefaultColor;
			}

			if(languageSelected == 9) {
				logo[9].SetActive(true);
				if(!comboPack)
					LangSelectionText[9].color = languageDisplaySelectionColor;
			}
			else {
				logo[9].SetActive(false);
				if(!comboPack)
					LangSelectionText[9].color = languageDisplayDefaultColor;
			}

			// Reloads the sprite from Resources on every frame this branch runs.
			logo[languageSelected].GetComponent<Image>().sprite = Resources.Load<Sprite>("History/" + options[languageSelected]+"/Intro/" + options[languageSelected]+"Logo");
		}
	}

	public void openStore()	{
		introPlayed = true;
		playAudioClip(_clipIconSelection);
		// Loads at once, with no delay for the click sound, unlike the coroutine-based handlers.
		Application.LoadLevel("storeScene");
	}

	public void ShowHelp()
	{
		introPlayed = true;
		panelHelp.SetActive(true);
		playAudioClip(_clipIconSelection);
		// The 0.5 s wait lets the click play before all audio is paused while the panel is open.
		StartCoroutine("pauseAudio");
	}

	/// <summary>
	/// Turns the animator off once the clip's length has elapsed, so it stops re-evaluating after
	/// the popup plays.
	/// </summary>
	IEnumerator disableAnimator(Animator _anim,AnimationClip _clip){
		yield return new WaitForSeconds(_clip.length);
		_anim.enabled = false;
	}

	public void HideHelp()
	{
		panelHelp.SetActive(false);
		introPlayed = true;
		AudioListener.pause = false;
		playAudioClip(_clipIconSelection);
		// Flips the sign of the shared click checker, so each hide toggles it between positive and
		// negative.
		globals.clickChecker *= -1;
	}

	public void ShowQuotes()
	{
		// Times the quotes animator shutdown by the help clip's length.
		StartCoroutine(disableAnimator(quotesAnimatior,_helpAnimClip));
		panelQuotes.SetActive(true);
		introPlayed = true;
		quotesAnimatior.Play("PopupReveal");
		playAudioClip(_clipIconSelection);
		StartCoroutine("pauseAudio");
	}

	public void HideQuotes()
	{
		introPlayed = true;
		quotesAnimatior.Play("PopupHide");
		// The animator may have been disabled by disableAnimator after the reveal; enabling it
		// here lets PopupHide actually play.
		quotesAnimatior.enabled = true;
		AudioListener.pause = false;
		playAudioClip(_clipIconSelection);
		globals.clickChecker *= -1;
	}

	public void OpenMenuGames()
	{
		playAudioClip(_clipIconSelection);
		introPlayed = true;
		// Loads the scene after one second, leaving time for the click to be heard.
		StartCoroutine(LoadScenesAfterPlayingSelectionAudio("MenuGames"));
	}
	public void OpenFamilyTree()
	{
		playAudioClip(_clipIconSelection);
		introPlayed = true;
		StartCoroutine(LoadScenesAfterPlayingSelectionAudio("FamilyTree"));
	}
	public void OpenMoreApps()
	{
		playAudioClip(_clipIconSelection);
		StartCoroutine("openMoreAppsWithDelay");
		introPlayed = true;
	}
	public void LoadMahabharata()
	{
		playAudioClip(_clipIconSelection);
		introPlayed = true;
		StartCoroutine(LoadScenesAfterPlayingSelectionAudio("AboutMahabharata"));
	}

	public void OpenStory()
	{
		playAudioClip(_clipIconSelection);
		// Sets the static flag StoryController reads before StoryLoader loads; OpenStoryReadMe
		// sets it true instead.
		StoryController.AUTO_PLAY = false;
		Application.LoadLevel("StoryLoader");
		introPlayed = true;
	}

	public void OpenStoryReadMe()
	{
		playAudioClip(_clipIconSelection);
		StoryController.AUTO_PLAY = true;
		Application.LoadLevel("StoryLoader");
		introPlayed = true;
	}

	IEnumerator checkIntro()
	{
		// Waits for the intro animation's length before marking the intro done and playing the
		// title voice-over.
		yield return new WaitForSeconds(_introAnimClip.length);
		introPlayed = true;
		playTitleVO();
	}

	public void playAudioClip(AudioClip _clip)
	{
		// Stopping first restarts the click from the beginning on rapid repeated presses.
		iconSelectionASource.Stop();
		iconSelectionASource.clip = _clip;
		iconSelectionASource.Play();
	}

	IEnumerator pauseAudio()
	{
		yield return new WaitForSeconds(0.5f);
		// Pauses every AudioSource until HideHelp, HideQuotes or the next Start clears it.
		AudioListener.pause = true;
	}

	IEnumerator openMoreAppsWithDelay()
	{
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("http://www.studio.example");
	}

	IEnumerator LoadScenesAfterPlayingSelectionAudio(string sceneToLoad){
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(sceneToLoad);
	}

	public void playTitleVO()
	{
		introTitleASource.Stop();
		introTitleASource.clip = _titleVO;
		introTitleASource.Play();
	}

	public void selectLanguageBar() { //to select, deselect and open language bar 
		if(!languageBarSelected) {
			languageDisplay.SetActive(true);
			languageBarSelected = true;
		}					
		else if(languageBarSelected) {
			languageDisplay.SetActive(false);
			languageBarSelected = false;
		}					

		playAudioClip(_clipIconSelection);
	}

	/// <summary>
	/// Maps the lowercase label text to a language index, e.g. "tamil" gives 7 and loads
	/// "History/Tamil/Intro/TamilTitle". Unrecognised text leaves languageSelected unchanged but
	/// still highlights the label and reloads that language's assets.
	/// </summary>
	public void languageSelectionFn(Text language) {
		// Clears highlight from all combo labels before the chosen one is coloured below.
		for(int i = 0; i < noOfLangselectedInComboPack; i++) {
			LangSelectionTextCombo[i].color = languageDisplayDefaultColor;
		}

		if(language.text == "english") 
			languageSelected = 0;
		else if(language.text == "german") 
			languageSelected = 1;
		else if(language.text == "french") 
			languageSelected = 2;
		else if(language.text == "sanskrit") 
			languageSelected = 3;
		else if(language.text == "hindi") 
			languageSelected = 4;
		else if(language.text == "gujarati") 
			languageSelected = 5;
		else if(language.text == "telugu") 
			languageSelected = 6;
		else if(language.text == "tamil") 
			languageSelected = 7;
		else if(language.text == "kannada") 
			languageSelected = 8;
		else if(language.text == "malayalam") 
			languageSelected = 9;
		
		selectedLanguage = languageSelected;

		language.color = languageDisplaySelectionColor;

		Sprite sprite = Resources.Load<Sprite> ("History/" + options [selectedLanguage] + "/Intro/" + options [selectedLanguage] + "Logo");
		newLogo.GetComponent<SpriteRenderer> ().sprite = sprite;
		newLogo.SetActive (true);

		_titleVO = Resources.Load<AudioClip> ("History/" + options [languageSelected] + "/Intro/" + options [languageSelected] + "Title");
		if (_titleVO != null)
			introASource.clip = _titleVO;

		introTitleASource.Stop();
		introTitleASource.clip = _titleVO;
		// Plays the new title at once, unlike Start, which waits for checkIntro.
		introTitleASource.Play();

		// Single-language builds close the bar after a pick; combo and multilingual builds leave
		// it open.
		if(!comboPack && !multilingual)
			selectLanguageBar();

		// Refreshes logos and highlighting now instead of waiting for the next Update.
		changeTextColor();
	}
}
