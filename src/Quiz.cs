/*
 * Runs a three-level multiple-choice quiz in Unity's immediate-mode GUI. Awake parses entries from
 * an XML text asset into per-level string arrays, shuffles the current level and prepares the
 * first question's options, and Start then lays out LeanTween rectangles as fractions of the
 * screen. OnGUI draws the question and option buttons. A click starts a coroutine that scores the
 * answer and lets Update animate the colours, then shows the next question or ends the run with a
 * retry, next-level, failure or win popup. Passing level 3 can open a bonus run built from later
 * entries of the level arrays. Boolean fields shared by OnGUI, Update and the coroutines sequence
 * every step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;
using Lean;

/// <summary>
/// Needs a GUISkin with at least 13 custom styles: 1 is the question box, 2 to 5 are the option
/// buttons in slot order, 6 and 9 are popup boxes, 7 is the popup buttons, and 11 and 12 are the
/// exit and resume buttons.
/// </summary>
public class Quiz : MonoBehaviour {

	public AudioSource audioSource;
	public AudioClip aClipObjectSelection;
	public AudioClip aClipCorrectAnswer;
	public AudioClip aClipWrongAnswer;
	public AudioClip aClipGameFail;
	public AudioClip aClipGameWon;

	public GUISkin guiSkin;

	/// <summary>
	/// Length of the current run. The answer coroutines compare questionAttendedInThisLevel against
	/// it and refresh it from the per-level value, except in the bonus run, where the bonus popup
	/// sets it to remainingQnA.
	/// </summary>
	public int noOfQuestionsInThisLevel;

	public int noOfQuestionsInLevel1 = 10;

	public int noOfQuestionsInLevel2 = 10;

	public int noOfQuestionsInLevel3 = 10;

	/// <summary>
	/// Pass mark per level, compared with that level's score at the end of each run. With the
	/// default 6 and 10 questions, 6 correct passes and 5 does not.
	/// </summary>
	public int minNoOfCorrectAnsInLevel1 = 6;
	
	public int minNoOfCorrectAnsInLevel2 = 6;

	public int minNoOfCorrectAnsInLevel3 = 6;

	/// <summary>
	/// XML text read by the three fetch methods. Awake and ResetAll point it at quizEnglishXml
	/// before loading.
	/// </summary>
	public TextAsset quizXml;

	public TextAsset quizEnglishXml;

	/// <summary>
	/// Scratch dictionary for one XML entry while parsing. Each entry gets a fresh instance, which
	/// is then kept in the matching list.
	/// </summary>
	private Dictionary<string, string> objLevel1 = null;

	private Dictionary<string, string> objLevel2 = null;

	private Dictionary<string, string> objLevel3 = null;
	
	/// <summary>
	/// One dictionary per XML entry, in document order, keyed by child element name.
	/// </summary>
	private List<Dictionary<string, string>> quizQnALevel1 = new List<Dictionary<string, string>>();

	private List<Dictionary<string, string>> quizQnALevel2 = new List<Dictionary<string, string>>();

	private List<Dictionary<string, string>> quizQnALevel3 = new List<Dictionary<string, string>>();
	
	/// <summary>
	/// Active question set read by OnGUI and the answer logic. reshuffleQnA assigns these to the
	/// same array objects as one level's arrays or the remaining arrays, so shuffling them reorders
	/// those arrays too. All six are indexed together, and index k of each belongs to the same
	/// entry.
	/// </summary>
	public string[] question;

	public string[] option1;

	public string[] option2;

	public string[] option3;

	public string[] option4;

	/// <summary>
	/// Text of the correct answer for each entry. Answers are judged by string equality with the
	/// chosen option text, not by slot position.
	/// </summary>
	public string[] correctOption;
	
	public string[] questionLevel1;

	public string[] option1Level1;

	public string[] option2Level1;

	public string[] option3Level1;

	public string[] option4Level1;

	public string[] correctOptionLevel1;

	public string[] questionLevel2;
	
	public string[] option1Level2;
	
	public string[] option2Level2;
	
	public string[] option3Level2;
	
	public string[] option4Level2;
	
	public string[] correctOptionLevel2;

	public string[] questionLevel3;
	
	public string[] option1Level3;
	
	public string[] option2Level3;
	
	public string[] option3Level3;
	
	public string[] option4Level3;
	
	public string[] correctOptionLevel3;
	
	/// <summary>
	/// Bonus-run entries that the AssignRemaining coroutines copy out of the level arrays, sized to
	/// remainingQnA in WonQuiz.
	/// </summary>
	public string[] remainingQuestion;
	
	public string[] remainingOption1;
	
	public string[] remainingOption2;
	
	public string[] remainingOption3;
	
	public string[] remainingOption4;
	
	public string[] remainingCorrectOption;

	/// <summary>
	/// Number of entries that reshuffleQnA shuffles in the active set.
	/// </summary>
	public int qnaCountInXml;

	public int qnaCountInXmlLevel1;

	public int qnaCountInXmlLevel2;

	public int qnaCountInXmlLevel3;

	int i;

	int r;

	/// <summary>
	/// Index of the shown question within the active arrays. It grows by one per answer and returns
	/// to 0 only on level change, bonus start, win or ResetAll, so a retry continues with the next
	/// entries instead of repeating. With 10 questions per run, the first run reads 0 to 9 and a
	/// retry reads 10 to 19, so three runs need at least 30 entries in that level.
	/// </summary>
	public int qnaDisplayValue = 0;

	public int questionCount = 1;

	public int questionAnsweredInLevel1 = 0;

	public int questionAnsweredInLevel2 = 0;

	public int questionAnsweredInLevel3 = 0;
	
	/// <summary>
	/// The code sets these so that one is true per level. All three false marks the bonus run,
	/// which reshuffleQnA and CorrectAnswerEffects handle in their else branches.
	/// </summary>
	public bool inLevel1;
	
	public bool inLevel2 = false;
	
	public bool inLevel3 = false;
	
	/// <summary>
	/// LeanTween rectangles whose position and alpha are animated. OnGUI draws from their current
	/// values on every event.
	/// </summary>
	LTRect questionRect;
	
	LTRect optionRect;
	
	Vector2 optionRectMovePositionV2;

	LTRect option1Rect;
	
	/// <summary>
	/// Resting positions the option rects bounce to once optionDisplay is set. Each rect starts
	/// between 0.115 and 0.16 of the screen height above its target.
	/// </summary>
	Vector2 option1RectMovePositionV2;
	
	LTRect option2Rect;
	
	Vector2 option2RectMovePositionV2;
	
	LTRect option3Rect;
	
	Vector2 option3RectMovePositionV2;
	
	LTRect option4Rect;
	
	Vector2 option4RectMovePositionV2;
	
	float screenWidth;
	
	float screenHeight;
	
	/// <summary>
	/// Fractions of the screen size. Start builds optionRect with the initial 0.5 by 0.165 and then
	/// changes these to 0.6 by 0.2 for questionRect. ResetQnALTRect reuses the changed values for
	/// both rects.
	/// </summary>
	float questionRectWidth = 0.5f;

	float questionRectHeight = 0.165f;
	
	/// <summary>
	/// Option button size as screen fractions. Start widens it to 0.45 by 0.1 whenever the first
	/// question has two or four options, before the option 3 and 4 rects read it.
	/// </summary>
	float optionRectWidth = 0.24f;
	
	float optionRectHeight = 0.07f;

	public bool gameplayStarted;

	/// <summary>
	/// Gates drawing of the question and options. The answer coroutines clear it while the next
	/// question is prepared and set it again once check2Or4Option has run.
	/// </summary>
	public bool qnADisplay = false;
	
	/// <summary>
	/// Set on the first GUI event of a question, so that the fade-in and the one-second option
	/// delay start only once even though OnGUI runs several times per frame.
	/// </summary>
	public bool fadeInOutQuestion = false;

	/// <summary>
	/// Set by WaitForOptionDisplay one second after the question appears. It enables the option
	/// buttons and their move tweens.
	/// </summary>
	public bool optionDisplay = false;
	
	public bool twoOptionQuestion = false;
	
	public bool fourOptionQuestion = false;
	
	/// <summary>
	/// Blocks further clicks from the moment an option is chosen until the answer coroutine
	/// finishes its delay.
	/// </summary>
	public bool optionSelected = false;
	
	/// <summary>
	/// Option texts in on-screen slot order after shuffling. Slot k is drawn with the rect for
	/// option k+1 and with guiSkin style k+2.
	/// </summary>
	public string[] currentOptions;
	
	public int noOfOptions = 0;

	public GameObject[] leafSproutingGObj;
	
	public GameObject[] leafFallingGObj;
	
	public Light moonLightHalo;
	
	public SpriteRenderer moonSpriteR;
	
	public GameObject moonGObj;

	public int score;

	/// <summary>
	/// Colour flags that Update reads each frame to lerp the chosen slot towards the correct or
	/// wrong colour and, after a wrong pick, to lerp the correct slot towards the correct colour.
	/// </summary>
	public bool correctAnswerLeafAndOptionColourChange = false;
	
	public bool wrongAnswerLeafAndOptionColourChange = false;
	
	public bool correctAnswerIndicationLeafAndOptionColourChange = false;
	
	public float answerFadeInOutSpeed = 1.5f;
	
	/// <summary>
	/// Slot index 0 to 3 of the clicked option. Update adds 2 to reach its GUI style.
	/// </summary>
	public int selectedAnswerOption = 0;
	
	/// <summary>
	/// Slot index 0 to 3 holding the correct text. OnGUI recomputes it on every event while the
	/// question is shown.
	/// </summary>
	public int actualAnswerOptionNo = 0;
	
	public Color optionDefaultColor;
	
	public Color optionCorrectColor;
	
	public Color optionWrongColor;

	/// <summary>
	/// Per-slot flags set by OnGUI and indexed 0 to 3, so the inspector array needs at least four
	/// elements.
	/// </summary>
	public bool[] correctAnswerOption;

	public GameObject sittingGaneshGObj;

	public SpriteRenderer sittingGaneshSpriteR;

	public SpriteRenderer standingGaneshSpriteR;

	/// <summary>
	/// Chained fades run by Update. Stand crossfades from sitting to standing and, when it
	/// finishes, starts Sit, which crossfades back.
	/// </summary>
	public bool ganeshTransitionEffectStand = false;

	public bool ganeshTransitionEffectSit = false;
	
	public float ganeshTransitionFadeInSpeed = 0.5f;
	
	public float ganeshTransitionFadeOutSpeed = 0.3f;
	
	/// <summary>
	/// Alpha counters shared by both crossfades and by the sitting fade-out. Each completed phase
	/// puts them back to 0 and 1.
	/// </summary>
	public float fadeInAlphaValue = 0f;
	
	public float fadeOutAlphaValue = 1f;

	public Color ganeshDefaultColor;

	public Color ganeshFadeOutColor;

	public Font defaultFont;

	public Font englishFont;

	/// <summary>
	/// Finished runs in the current level, raised by one at the end of each run. A value of 1 or 2
	/// leads to the retry popup, and 3 ends the level. It is cleared on level change and by
	/// gameFailed.
	/// </summary>
	public int noOfAttempts = 0;

	public int noOfAttemptsInLevel1 = 0;

	public int noOfAttemptsInLevel2 = 0;

	public int noOfAttemptsInLevel3 = 0;

	public int scoreInLevel1 = 0;

	public int scoreInLevel2 = 0;

	public int scoreInLevel3 = 0;

	public int scoreInBonusLevel = 0;

	public bool reAttemptMsg = false;

	public bool proceedToNextLevelMsg = false;

	public bool gameFailedMsg = false;

	/// <summary>
	/// Used only for the retry popup text, where it equals 3 minus noOfAttempts.
	/// </summary>
	public int remainingAttempts = 0;

	public GameObject gameplayGObj;

	public GameObject homeGObj;

	public int questionAttendedInThisLevel = 0;

	public bool disappearSittingGanesh = false;

	public bool youWonMsg = false;

	public float msgPopupRectWidth = 0.5f;

	public float msgPopupRectHeight = 0.165f;

	/// <summary>
	/// Label shown through LevelNameDisplay. It is emptied for the bonus offer and for the win
	/// popup.
	/// </summary>
	public string levelName = string.Empty;

	public GameObject quizScriptGObj;

	public Texture2D correctWrongLeaf;

	public Texture2D redWrongLeaf;

	public Texture2D greenCorrectLeaf;

	LTRect option1LeafRect;
	
	LTRect option2LeafRect;
	
	LTRect option3LeafRect;
	
	LTRect option4LeafRect;

	public bool optionLeafAppearDisapper = false;

	/// <summary>
	/// Read positions in each level's arrays for the bonus copy. WonQuiz sets the start, and the
	/// AssignRemaining coroutines advance it by one per copied entry. The Static copies keep the
	/// start value.
	/// </summary>
	public int remainingQnALevel1ArrayValue;

	public int remainingQnALevel2ArrayValue;

	public int remainingQnALevel3ArrayValue;

	public int remainingQnALevel1ArrayValueStatic;
	
	public int remainingQnALevel2ArrayValueStatic;
	
	public int remainingQnALevel3ArrayValueStatic;

	/// <summary>
	/// How many entries each level contributes to the bonus arrays. Their sum is remainingQnA.
	/// </summary>
	public int remainingQnALevel1;
	
	public int remainingQnALevel2;
	
	public int remainingQnALevel3;

	/// <summary>
	/// Size of the bonus run. WonQuiz adds to it, so it relies on ResetAll, or the field's initial
	/// value, having set it to 0.
	/// </summary>
	public int remainingQnA;

	public int rq;

	public bool youHaveSomeExtraQuestionsToAnswer = false;

	public bool attendedAllQuestionsAndWon = false;

	public bool exitOrResumeFromGame = false;

	RaycastHit hit;
	
	Ray ray;

	public GameObject closeGObj;
	
	public SpriteRenderer closeSpriteR;

	public GameObject gameSelectionGObj1;
	
	public GameObject gameSelectionGObj2;
	
	public Sprite moonDefaultSprite;
	
	public Sprite fullMoonSprite;
	
	public Sprite noMoonSprite;

	public GameObject resumeSelection;

	public Text ScoreDisplayText;

	public Text LevelNameDisplay;

	/// <summary>
	/// True while playPauseGameplay has frozen time and audio. The next call undoes the pause.
	/// </summary>
	public bool playPause = false;

	public GameObject inAppPopUpGO;

	/// <summary>
	/// Audio sources that were playing when the game was paused, so that resuming restarts only
	/// those sources.
	/// </summary>
	private List<AudioSource> pausedSources = new List<AudioSource>();

	/// <summary>
	/// Forces English text and font, then loads and shuffles the questions. This must run before
	/// Start, because Start's layout branches on the two- or four-option flag that this load chain
	/// sets for the first question.
	/// </summary>
	void Awake() {

		quizXml = quizEnglishXml;
		defaultFont = englishFont;
		
		FetchQnALevel1();
		
	}

	/// <summary>
	/// Picks the counts and the label for whichever level flag the inspector set. It captures the
	/// screen size here only and builds every rectangle as a fraction of it.
	/// </summary>
	void Start () {

		gameplayStarted = true;

		moonSpriteR.sprite = moonDefaultSprite;

		moonLightHalo.color = new Color32(51,51,51,255);

		if (inLevel1)
		{
			noOfAttempts = noOfAttemptsInLevel1;
			noOfQuestionsInThisLevel = noOfQuestionsInLevel1;
			levelName = "Level 1";
		}
		else if (inLevel2)
		{
			noOfAttempts = noOfAttemptsInLevel2;
			noOfQuestionsInThisLevel = noOfQuestionsInLevel2;
			levelName = "Level 2";
		}
		else if (inLevel3)
		{
			noOfAttempts = noOfAttemptsInLevel3;
			noOfQuestionsInThisLevel = noOfQuestionsInLevel3;
			levelName = "Level 3";
		}

		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		int baseFontSize = 24;
		
		// Scales the 24-point base by the screen height relative to 768 and truncates. A
		// 1080-pixel-high screen gives 1080 / 768 × 24 = 33.75, so the size is 33.
		int customFontSize = (int) ((screenHeight / 768) * baseFontSize);

		for (int h = 0; h < guiSkin.customStyles.Length; h++) {
			
			guiSkin.customStyles[h].font = defaultFont;
			
			guiSkin.customStyles[h].fontSize = customFontSize;
			
		}
		
		optionRect = new LTRect ((0.47f * screenWidth), (0.65f * screenHeight), (questionRectWidth * screenWidth), (questionRectHeight * screenHeight));

		optionRectMovePositionV2 = new Vector2 ((0.47f * screenWidth), (0.77f * screenHeight));
		
		questionRectWidth = 0.6f;
		
		questionRectHeight = 0.2f;

		questionRect = new LTRect ((0.28f * screenWidth), (0.3f * screenHeight), (questionRectWidth * screenWidth), (questionRectHeight * screenHeight));
		
		// The option 1 and 2 rects and their leaf rects are built only when one of the flags is
		// set. Both branches use the same layout.
		if (twoOptionQuestion) {
			
			optionRectWidth = 0.45f;
			
			optionRectHeight = 0.1f;
			
			// Each option rect starts higher than its target, so the move tween drops it into
			// place. Option 1 goes from 0.35 to 0.51 of the screen height.
			option1Rect = new LTRect ((0.4f * screenWidth), (0.35f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option1RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.51f * screenHeight));

			
			option2Rect = new LTRect ((0.4f * screenWidth), (0.47f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option2RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.615f * screenHeight));

			// Small leaf icon to the right of each option's resting position, drawn after an
			// answer.
			option1LeafRect = new LTRect ((0.79f * screenWidth), (0.529f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));
			
			option2LeafRect = new LTRect ((0.79f * screenWidth), (0.63f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));

		} else if (fourOptionQuestion) {
			
			optionRectWidth = 0.45f;
			
			optionRectHeight = 0.1f;
			
			option1Rect = new LTRect ((0.4f * screenWidth), (0.35f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option1RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.51f * screenHeight));
			
			option2Rect = new LTRect ((0.4f * screenWidth), (0.47f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option2RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.615f * screenHeight));

			option1LeafRect = new LTRect ((0.79f * screenWidth), (0.529f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));
			
			option2LeafRect = new LTRect ((0.79f * screenWidth), (0.63f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));

		}
		
		option3Rect = new LTRect ((0.4f * screenWidth), (0.59f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
		
		option3RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.72f * screenHeight));

		option4Rect = new LTRect ((0.4f * screenWidth), (0.71f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
		
		option4RectMovePositionV2 = new Vector2 ((0.4f * screenWidth), (0.825f * screenHeight));

		option3LeafRect = new LTRect ((0.79f * screenWidth), (0.735f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));
		
		option4LeafRect = new LTRect ((0.79f * screenWidth), (0.838f * screenHeight), (0.05f * screenWidth), (0.06f * screenHeight));

		// The question starts transparent so that the tween started in OnGUI can fade it in.
		questionRect.alpha = 0;
		
		EnableLeafAtRandomizedPositions ();

		// Option styles 2 to 5 start at the default colour. Update changes them only while a
		// colour flag is set.
		guiSkin.customStyles[2].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[3].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[4].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[5].normal.textColor = optionDefaultColor;

		// Leaves start hidden and are tweened to full alpha after a pick.
		option1LeafRect.alpha = 0;

		option2LeafRect.alpha = 0;

		option3LeafRect.alpha = 0;

		option4LeafRect.alpha = 0;
	}

	/// <summary>
	/// Returns every counter, flag and visual to the start of level 1 and reloads and reshuffles
	/// the questions. Restart, Replay, exit and the win flow use it. Order matters: qnaDisplayValue
	/// and inLevel1 are set before FetchQnALevel1, so the reload shuffles level 1 and prepares the
	/// options for entry 0.
	/// </summary>
	public void ResetAll(){
		
		closeSpriteR.color = new Color32 (255, 255, 255, 255);
		
		moonSpriteR.sprite = moonDefaultSprite;
		
		moonLightHalo.color = new Color32(51,51,51,255);

		// Runs while twoOptionQuestion and fourOptionQuestion still describe the last question, so
		// the option 1 and 2 rects are rebuilt only if one of them was set.
		ResetQnALTRect ();
		
		levelName = "Level 1";
		
		optionLeafAppearDisapper = false;
		
		remainingQnALevel1ArrayValue = 0;
		
		remainingQnALevel2ArrayValue = 0;
		
		remainingQnALevel3ArrayValue = 0;
		
		remainingQnALevel1ArrayValueStatic = 0;
		
		remainingQnALevel2ArrayValueStatic = 0;
		
		remainingQnALevel3ArrayValueStatic = 0;
		
		remainingQnALevel1 = 0;
		
		remainingQnALevel2 = 0;
		
		remainingQnALevel3 = 0;
		
		remainingQnA = 0;
		
		rq = 0;
		
		youHaveSomeExtraQuestionsToAnswer = false;
		
		attendedAllQuestionsAndWon = false;
		
		gameplayStarted = true;
		
		gameFailedMsg = false;
		
		i = 0;

		r = 0;

		// Sitting figure fully visible and standing figure hidden, the same state a finished
		// crossfade leaves.
		sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 1f);

		standingGaneshSpriteR.color = new Color(standingGaneshSpriteR.color.r, standingGaneshSpriteR.color.g, standingGaneshSpriteR.color.b, 0f);
		
		questionRect.alpha = 0;
		
		guiSkin.customStyles[2].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[3].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[4].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[5].normal.textColor = optionDefaultColor;

		questionAttendedInThisLevel = 0;

		inLevel1 = true;
		
		inLevel2 = false;
		
		inLevel3 = false;

		// Shows the first question straight away. With fadeInOutQuestion false, the next GUI event
		// starts its fade-in.
		qnADisplay = true;

		questionCount = 1;
		
		questionAnsweredInLevel1 = 0;
		
		questionAnsweredInLevel2 = 0;
		
		questionAnsweredInLevel3 = 0;
		
		fadeInOutQuestion = false;
		
		optionDisplay = false;
		
		twoOptionQuestion = false;
		
		fourOptionQuestion = false;
		
		optionSelected = false;
		
		score = 0;
		
		correctAnswerLeafAndOptionColourChange = false;
		
		wrongAnswerLeafAndOptionColourChange = false;
		
		correctAnswerIndicationLeafAndOptionColourChange = false;
		
		selectedAnswerOption = 0;
		
		actualAnswerOptionNo = 0;
		
		ganeshTransitionEffectStand = false;
		
		ganeshTransitionEffectSit = false;
		
		fadeInAlphaValue = 0f;
		
		fadeOutAlphaValue = 1f;
		
		noOfAttempts = 0;

		noOfAttemptsInLevel1 = 0;
		
		noOfAttemptsInLevel2 = 0;
		
		noOfAttemptsInLevel3 = 0;

		scoreInLevel1 = 0;
		
		scoreInLevel2 = 0;
		
		scoreInLevel3 = 0;

		scoreInBonusLevel = 0;

		reAttemptMsg = false;
		
		proceedToNextLevelMsg = false;
		
		gameFailedMsg = false;
		
		remainingAttempts = 0;

		qnaDisplayValue = 0;

		disappearSittingGanesh = false;

		youWonMsg = false;
		
		quizXml = quizEnglishXml;
		
		defaultFont = englishFont;

		// Re-parses the XML. The per-level entry lists are not cleared, so they gain another copy
		// of each entry, but only the first count entries are read back into the arrays.
		FetchQnALevel1();

		optionLeafAppearDisapper = false;

		option1LeafRect.alpha = 0;

		option2LeafRect.alpha = 0;

		option3LeafRect.alpha = 0;

		option4LeafRect.alpha = 0;

		// Cleared until the next answer sets a green or red leaf.
		correctWrongLeaf = null;
	}
	
	/// <summary>
	/// Subscribes to LeanTouch finger-down events while the component is enabled. OnDisable removes
	/// the handler, so a disabled or destroyed component stops receiving touches.
	/// </summary>
	protected virtual void OnEnable()
	{
		LeanTouch.OnFingerDown += OnFingerDown;
	}
	
	protected virtual void OnDisable()
	{
		LeanTouch.OnFingerDown -= OnFingerDown;
	}

	/// <summary>
	/// Casts a physics ray from the touch point. A hit counts only on closeGObj's collider, and
	/// only when neither the exit panel nor the in-app popup is open. It then shows resumeSelection
	/// and sets exitOrResumeFromGame, which hides the quiz GUI in favour of the exit and resume
	/// buttons.
	/// </summary>
	public void OnFingerDown(LeanFinger finger)
	{
		ray = finger.GetRay();
		
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			if(!exitOrResumeFromGame){
				if (hit.collider.gameObject == closeGObj && !inAppPopUpGO.activeSelf) {
					playAudioClip(aClipObjectSelection, false);
					resumeSelection.SetActive (true);
					exitOrResumeFromGame = true;
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this once per GUI event, several times per frame, and a button returns true only
	/// on its click event. The question, each popup and the exit panel are separate blocks gated by
	/// flags, and only the score and level labels update while the exit panel is open.
	/// </summary>
	void OnGUI () {

		if (gameplayStarted) {

			ScoreDisplayText.text = "Score : "+score;

			LevelNameDisplay.text = levelName;

			if (!exitOrResumeFromGame) {
				
				if (qnADisplay) {
					
					// Finds which slot holds the correct text, testing the slots in order and
					// stopping at the first match. actualAnswerOptionNo lets Update colour the
					// correct slot after a wrong pick.
					if (currentOptions [0] == correctOption [qnaDisplayValue]) {
						
						correctAnswerOption[0] = true;
						
						actualAnswerOptionNo = 0;
						
					} else if (currentOptions [1] == correctOption [qnaDisplayValue]) {
						
						correctAnswerOption[1] = true;
						
						actualAnswerOptionNo = 1;
						
					} else if (currentOptions [2] == correctOption [qnaDisplayValue]) {
						
						correctAnswerOption[2] = true;
						
						actualAnswerOptionNo = 2;
						
					} else if (currentOptions [3] == correctOption [qnaDisplayValue]) {
						
						correctAnswerOption[3] = true;
						
						actualAnswerOptionNo = 3;
						
					}
					
					if (optionDisplay) {
						
						// GUI.Button is evaluated before the optionSelected test, so the button is
						// still drawn after a pick but the click is ignored until the answer
						// coroutine clears the flag.
						if (GUI.Button (option1Rect.rect,currentOptions[0], guiSkin.customStyles[2])&& !optionSelected) {
							
							optionSelected = true;
							
							if (currentOptions [0] == correctOption [qnaDisplayValue]) {
								
								StartCoroutine (CorrectAnswerEffects (0));
								
								playAudioClip(aClipCorrectAnswer, false);
								
							} else {
								
								StartCoroutine (WrongAnswerEffects (0));
								
								playAudioClip(aClipWrongAnswer, false);
								
							}
							
						}
						
						if (GUI.Button (option2Rect.rect,currentOptions[1], guiSkin.customStyles[3])&& !optionSelected) {
							
							optionSelected = true;
							
							if (currentOptions [1] == correctOption [qnaDisplayValue]) {
								
								StartCoroutine (CorrectAnswerEffects (1));
								
								playAudioClip(aClipCorrectAnswer, false);
								
							} else {
								
								StartCoroutine (WrongAnswerEffects (1));
								
								playAudioClip(aClipWrongAnswer, false);
								
							}
							
						}
						
						// Slots 3 and 4 are drawn only for four-option questions.
						if (fourOptionQuestion) {
							
							if (GUI.Button (option3Rect.rect,currentOptions[2], guiSkin.customStyles[4])&& !optionSelected) {
								
								optionSelected = true;
								
								if (currentOptions [2] == correctOption [qnaDisplayValue]) {
									
									StartCoroutine (CorrectAnswerEffects (2));
									
									playAudioClip(aClipCorrectAnswer, false);
									
								} else {
									
									StartCoroutine (WrongAnswerEffects (2));
									
									playAudioClip(aClipWrongAnswer, false);
									
								}
								
							}
							
							if (GUI.Button (option4Rect.rect,currentOptions[3], guiSkin.customStyles[5])&& !optionSelected) {
								
								optionSelected = true;
								
								if (currentOptions [3] == correctOption [qnaDisplayValue]) {
									
									StartCoroutine (CorrectAnswerEffects (3));
									
									playAudioClip(aClipCorrectAnswer, false);
									
								} else {
									
									StartCoroutine (WrongAnswerEffects (3));
									
									playAudioClip(aClipWrongAnswer, false);
									
								}
								
							}
							
						}
						
					}
				
					// While the answer colours are showing, draws the red or green leaf beside the
					// clicked slot.
					if (correctAnswerLeafAndOptionColourChange || wrongAnswerLeafAndOptionColourChange) {
						
						if (selectedAnswerOption == 0) {
							
							GUI.DrawTexture (option1LeafRect.rect, correctWrongLeaf);
							
						} else if (selectedAnswerOption == 1) {
							
							GUI.DrawTexture (option2LeafRect.rect, correctWrongLeaf);
							
						} else if (selectedAnswerOption == 2) {
							
							GUI.DrawTexture (option3LeafRect.rect, correctWrongLeaf);
							
						} else if (selectedAnswerOption == 3) {
							
							GUI.DrawTexture (option4LeafRect.rect, correctWrongLeaf);
							
						}
						
						// Starts the leaf tween once per answer: towards transparent over 0.2 s,
						// then up to full alpha over 1 s after a 0.2 s delay. The answer
						// coroutines clear the flag and zero the alphas before each new pick.
						if (!optionLeafAppearDisapper) {
							
							optionLeafAppearDisapper = true;

							if (selectedAnswerOption == 0) {

								LeanTween.alpha (option1LeafRect, 0, 0.2f).setEase (LeanTweenType.easeOutQuad);

								LeanTween.alpha (option1LeafRect, 1, 1f).setDelay(0.2f).setEase (LeanTweenType.easeInQuad);
								
							} else if (selectedAnswerOption == 1) {

								LeanTween.alpha (option2LeafRect, 0, 0.2f).setEase (LeanTweenType.easeOutQuad);

								LeanTween.alpha (option2LeafRect, 1, 1f).setDelay(0.2f).setEase (LeanTweenType.easeInQuad);
								
							} else if (selectedAnswerOption == 2) {

								LeanTween.alpha (option3LeafRect, 0, 0.2f).setEase (LeanTweenType.easeOutQuad);
								
								LeanTween.alpha (option3LeafRect, 1, 1f).setDelay(0.2f).setEase (LeanTweenType.easeInQuad);
								
							} else if (selectedAnswerOption == 3) {

								LeanTween.alpha (option4LeafRect, 0, 0.2f).setEase (LeanTweenType.easeOutQuad);
								
								LeanTween.alpha (option4LeafRect, 1, 1f).setDelay(0.2f).setEase (LeanTweenType.easeInQuad);
								
							}
							
						}
						
					}
					
					// The question text is drawn on every event, and its alpha comes from
					// questionRect, so it appears through the fade.
					GUI.Box (questionRect.rect,question[qnaDisplayValue], guiSkin.customStyles[1]);

					// Starts the question fade and the one-second timer that enables the options,
					// once per question.
					if (!fadeInOutQuestion) {
						fadeInOutQuestion = true;
						
						LeanTween.alpha (questionRect, 0f, 0.2f).setEase (LeanTweenType.easeOutQuad);
						
						LeanTween.alpha (questionRect, 1f, 1f).setDelay (0f).setEase (LeanTweenType.easeInQuad);
						
						StartCoroutine (WaitForOptionDisplay ());
						
					}
					
					// Starts a bouncing move to the resting position for each rect that is not
					// already tweening. ResetQnALTRect swaps in new rect objects at the start
					// positions, so each question's options drop in again.
					if (!LeanTween.isTweening(optionRect) && optionDisplay)
					{
						LeanTween.move(optionRect, optionRectMovePositionV2, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(optionMoved);
					}
					
					if (!LeanTween.isTweening(option1Rect) && optionDisplay)
					{
						LeanTween.move(option1Rect, option1RectMovePositionV2, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(optionMoved);
					}
					
					if (!LeanTween.isTweening(option2Rect) && optionDisplay)
					{
						LeanTween.move(option2Rect, option2RectMovePositionV2, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(optionMoved);
					}
					
					if (!LeanTween.isTweening(option3Rect) && optionDisplay)
					{
						LeanTween.move(option3Rect, option3RectMovePositionV2, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(optionMoved);
					}
					
					if (!LeanTween.isTweening(option4Rect) && optionDisplay)
					{
						LeanTween.move(option4Rect, option4RectMovePositionV2, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(optionMoved);
					}	
					
				}
			
				if(reAttemptMsg){
					
					if(inLevel1){
						
						levelName = "Level 1";
						
					}else if(inLevel2){
						
						levelName = "Level 2";
						
					}else if(inLevel3){
						
						levelName = "Level 3";
						
					}
					
					// remainingAttempts is 3 minus the runs used: after one run 2 remain, and
					// after two runs 1 remains.
					if (noOfAttempts == 1) {
						remainingAttempts = 2;
						GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Try again, You have "+remainingAttempts+" more attempts in "+levelName, guiSkin.customStyles[9]);
					} else if (noOfAttempts == 2) {
						remainingAttempts = 1;
						GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Try again, You have "+remainingAttempts+" more attempt in "+levelName, guiSkin.customStyles[9]);
					}
					
					// Hides gameplay, sets the AccessAllGames selection flags with quizSelected
					// true, and loads the MenuGames scene.
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){

						gameplayStarted = false;

						gameplayGObj.SetActive(false);

						playAudioClip(aClipObjectSelection, false);

						AccessAllGames.gameSelectedFromActivityHome = false;
						
						AccessAllGames.singAsongSelected = false;
						
						AccessAllGames.quizSelected = true;
						
						AccessAllGames.dressupSelected = false;
						
						AccessAllGames.colouringSelected = false;
						
						AccessAllGames.puzzleSelected = false;

						Application.LoadLevel("MenuGames");
						
					}
					
					
					// Restarts the level. Its score is wiped and the total is rebuilt from the
					// per-level scores. qnaDisplayValue is kept, so the new run starts at the next
					// unused entry.
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Continue", guiSkin.customStyles[7])){

						reAttemptMsg = false;
						
						questionAttendedInThisLevel = 0;

						if(inLevel1){

							scoreInLevel1 = 0;

						}else if(inLevel2){

							scoreInLevel2 = 0;

						}else if(inLevel3){

							scoreInLevel3 = 0;

						}
						score = scoreInLevel1 + scoreInLevel2 + scoreInLevel3 + scoreInBonusLevel;

						// Without the full version, this pauses the game, shows the purchase popup
						// and returns before the next question is prepared.
						if(checkForInappPurchase()){
							return;
						}
						
						// Prepares the options for the current qnaDisplayValue. Clearing
						// fadeInOutQuestion lets OnGUI restart the fade.
						check2Or4Option();
						
						
						fadeInOutQuestion = false;
						
						qnADisplay = true;

						playAudioClip(aClipObjectSelection, false);
						
					}
					
				}
				
				if(proceedToNextLevelMsg){
					
					
					if(inLevel1){
						
						levelName = "Level 1";
						
					}else if(inLevel2){
						
						levelName = "Level 2";
						
					}else if(inLevel3){
						
						levelName = "Level 3";
						
					}
					
					GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Congratulations! You have cleared "+levelName+" successfully.", guiSkin.customStyles[9]);
					
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){

						qnaDisplayValue = 0;

						gameplayStarted = false;

						gameplayGObj.SetActive(false);

						playAudioClip(aClipObjectSelection, false);

						AccessAllGames.gameSelectedFromActivityHome = false;
						
						AccessAllGames.singAsongSelected = false;
						
						AccessAllGames.quizSelected = true;
						
						AccessAllGames.dressupSelected = false;
						
						AccessAllGames.colouringSelected = false;
						
						AccessAllGames.puzzleSelected = false;
						
						Application.LoadLevel("MenuGames");
						
					}
					
					// Moves to the next level. proceedToNxtLevel is started only from levels 1 and
					// 2, because level 3 ends in WonQuiz, so two branches suffice. The attempt
					// count restarts and the new level is shown from entry 0.
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Continue", guiSkin.customStyles[7])){
						
						proceedToNextLevelMsg = false;
						
						qnaDisplayValue = 0;

						questionAttendedInThisLevel = 0;

						// Same purchase gate as on the retry path. When it returns here, the level
						// flags have not yet been switched.
						if(checkForInappPurchase()){
							return;
						}

						
						if(inLevel1){

							inLevel2 = true;

							inLevel1 = false;

							noOfAttempts = 0;

							levelName = "Level 2";

						}else if(inLevel2){

							inLevel3 = true;

							inLevel2 = false;

							noOfAttempts = 0;

							levelName = "Level 3";
							
						}
						
						// reshuffleQnA now sees the new level flag, so it shuffles that level's
						// arrays and prepares the options for entry 0.
						reshuffleQnA();
						
						fadeInOutQuestion = false;
						
						qnADisplay = true;
						
						playAudioClip(aClipObjectSelection, false);
						
					}
					
				}
				
				if(gameFailedMsg){
					
					GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"You Failed!", guiSkin.customStyles[9]);
					
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){

						// Hides the sitting figure outright and stops its fade before leaving for
						// the menu.
						disappearSittingGanesh = false;

						sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);

						gameplayStarted = false;

						gameplayGObj.SetActive(false);
						
						questionAttendedInThisLevel = 0;
						
						playAudioClip(aClipObjectSelection, false);
						
						AccessAllGames.gameSelectedFromActivityHome = false;
						
						AccessAllGames.singAsongSelected = false;
						
						AccessAllGames.quizSelected = true;
						
						AccessAllGames.dressupSelected = false;
						
						AccessAllGames.colouringSelected = false;
						
						AccessAllGames.puzzleSelected = false;
						
						Application.LoadLevel("MenuGames");

					}
					
					
					// ResetAll restores level 1, and gameFailedMsg is cleared first so the popup
					// vanishes on this event.
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Restart", guiSkin.customStyles[7])){
						
						gameFailedMsg = false;
						
						ResetAll();
						
						playAudioClip(aClipObjectSelection, false);
						
					}
					
				}
				
				if(youWonMsg){
					
					GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Congratulations! You Won!", guiSkin.customStyles[9]);
					
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){
						

						youWonMsg = false;
						
						disappearSittingGanesh = false;

						sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);

						// ResetAll runs before gameplayStarted is cleared because ResetAll sets
						// gameplayStarted back to true.
						ResetAll();

						gameplayStarted = false;

						gameplayGObj.SetActive(false);
						
						questionAttendedInThisLevel = 0;
						
						playAudioClip(aClipObjectSelection, false);
						
						AccessAllGames.gameSelectedFromActivityHome = false;
						
						AccessAllGames.singAsongSelected = false;
						
						AccessAllGames.quizSelected = true;
						
						AccessAllGames.dressupSelected = false;
						
						AccessAllGames.colouringSelected = false;
						
						AccessAllGames.puzzleSelected = false;
						
						Application.LoadLevel("MenuGames");
						
					}
					
					
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Replay", guiSkin.customStyles[7])){
						
						youWonMsg = false;

						ResetAll();
						
						playAudioClip(aClipObjectSelection, false);
						
					}
					
				}
				
				// Shown by AssignRemainingXmlValuesToArrayL3 once the bonus arrays are filled and
				// shuffled.
				if(youHaveSomeExtraQuestionsToAnswer){
					
					GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Congratulations! You Won. You can attend the remaining questions.", guiSkin.customStyles[6]);
					
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){
						
						// WonQuizEffects shows the full moon, then after 1.2 s in total resets and
						// loads the menu.
						youHaveSomeExtraQuestionsToAnswer = false;
						
						StartCoroutine(WonQuizEffects());
						
						playAudioClip(aClipObjectSelection, false);
						
					}
					
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Continue", guiSkin.customStyles[7])){
						
						// Starts the bonus run on the already shuffled remaining arrays. All level
						// flags are false, so scoring goes to scoreInBonusLevel and the run length
						// is remainingQnA.
						levelName = "Bonus Level";
						
						youHaveSomeExtraQuestionsToAnswer = false;
						
						qnaDisplayValue = 0;
						
						questionAttendedInThisLevel = 0;
						
						noOfQuestionsInThisLevel = remainingQnA;
						
						fadeInOutQuestion = false;
						
						qnADisplay = true;
						
						playAudioClip(aClipObjectSelection, false);

					}
					
				}
				
				// End of the bonus run, reached through WonBig.
				if(attendedAllQuestionsAndWon){
					
					GUI.Box (new Rect ((0.4f * screenWidth), (0.4f * screenHeight), (msgPopupRectWidth * screenWidth), (msgPopupRectHeight * screenHeight)),"Congratulations! You are a Star.", guiSkin.customStyles[6]);
					
					if(GUI.Button (new Rect ((0.48f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Quit", guiSkin.customStyles[7])){
						
						attendedAllQuestionsAndWon = false;

						ganeshTransitionEffectStand = false;

						disappearSittingGanesh = false;

						sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);
						
						ResetAll();

						gameplayStarted = false;

						gameplayGObj.SetActive(false);
						
						questionAttendedInThisLevel = 0;
						
						playAudioClip(aClipObjectSelection, false);
						
						AccessAllGames.gameSelectedFromActivityHome = false;
						
						AccessAllGames.singAsongSelected = false;
						
						AccessAllGames.quizSelected = true;
						
						AccessAllGames.dressupSelected = false;
						
						AccessAllGames.colouringSelected = false;
						
						AccessAllGames.puzzleSelected = false;
						
						Application.LoadLevel("MenuGames");
						
					}
					
					if(GUI.Button (new Rect ((0.7f * screenWidth), (0.5f * screenHeight), (0.12f*screenWidth), (0.05f*screenHeight)),"Replay", guiSkin.customStyles[7])){
						
						attendedAllQuestionsAndWon = false;

						ResetAll();
						
						playAudioClip(aClipObjectSelection, false);
						
					}
					
				}
				
			}

			// Exit and resume buttons with empty labels. Their look comes entirely from styles 11
			// and 12.
			if (exitOrResumeFromGame) {
				if(GUI.Button (new Rect ((0.27f * screenWidth), (0.465f * screenHeight), (0.178f * screenWidth), (0.08f * screenHeight)),string.Empty, guiSkin.customStyles[11])){
					
					// Clears the flags that would keep end-of-game fades running, resets, then
					// loads the menu. ResetAll again runs before gameplayStarted is cleared.
					exitOrResumeFromGame = false;

					attendedAllQuestionsAndWon = false;
					
					ganeshTransitionEffectStand = false;
					
					disappearSittingGanesh = false;
					
					sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);
					
					ResetAll();
					
					gameplayStarted = false;
					
					questionAttendedInThisLevel = 0;
					
					playAudioClip(aClipObjectSelection, false);
					
					AccessAllGames.gameSelectedFromActivityHome = false;
					
					AccessAllGames.singAsongSelected = false;
					
					AccessAllGames.quizSelected = true;
					
					AccessAllGames.dressupSelected = false;
					
					AccessAllGames.colouringSelected = false;
					
					AccessAllGames.puzzleSelected = false;
					
					Application.LoadLevel("MenuGames");
					
				}

				// Only closes the panel. The quiz flags were left as they were, so play continues
				// where it stopped.
				if(GUI.Button (new Rect ((0.535f * screenWidth), (0.465f * screenHeight), (0.178f * screenWidth), (0.08f * screenHeight)),string.Empty, guiSkin.customStyles[12])){

					exitOrResumeFromGame = false;

					playAudioClip(aClipObjectSelection, false);

					resumeSelection.SetActive(false);

				}
			}
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {

		// Lerps the chosen slot's style colour by answerFadeInOutSpeed × deltaTime each frame, so
		// it approaches the target without reaching it exactly. At 60 fps and speed 1.5, each
		// frame closes 2.5 % of the remaining gap, about 78 % after one second.
		if (correctAnswerLeafAndOptionColourChange) {
			
			guiSkin.customStyles[selectedAnswerOption + 2].normal.textColor = Color.Lerp (guiSkin.customStyles[selectedAnswerOption + 2].normal.textColor, optionCorrectColor, answerFadeInOutSpeed * Time.deltaTime);
			
		} else if (wrongAnswerLeafAndOptionColourChange) {
			
			guiSkin.customStyles[selectedAnswerOption + 2].normal.textColor = Color.Lerp (guiSkin.customStyles[selectedAnswerOption + 2].normal.textColor, optionWrongColor, answerFadeInOutSpeed * Time.deltaTime);
			
		}
		
		// WrongAnswerEffects sets this half a second after a wrong pick, so the correct slot turns
		// green alongside the red one.
		if (correctAnswerIndicationLeafAndOptionColourChange) {
			
			guiSkin.customStyles[actualAnswerOptionNo + 2].normal.textColor = Color.Lerp (guiSkin.customStyles[actualAnswerOptionNo + 2].normal.textColor, optionCorrectColor, answerFadeInOutSpeed * Time.deltaTime);
			
		}

		// Sitting-to-standing crossfade. Both alphas move at ganeshTransitionFadeInSpeed. With
		// 0.5, the phase ends once fadeInAlphaValue passes 1, after just over 2 s, and then starts
		// the reverse phase.
		if (ganeshTransitionEffectStand) {

			fadeInAlphaValue += ganeshTransitionFadeInSpeed * Time.deltaTime;
			
			fadeOutAlphaValue -= ganeshTransitionFadeInSpeed * Time.deltaTime;

			sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, fadeOutAlphaValue);
			
			standingGaneshSpriteR.color = new Color(standingGaneshSpriteR.color.r, standingGaneshSpriteR.color.g, standingGaneshSpriteR.color.b, fadeInAlphaValue);

			// The two values move by equal steps from 0 and 1, so both conditions become true on
			// the same frame.
			if(fadeInAlphaValue > 1 && fadeOutAlphaValue < 0){

				ganeshTransitionEffectStand = false;
				
				fadeInAlphaValue = 0f;
				
				fadeOutAlphaValue = 1f;

				ganeshTransitionEffectSit = true;

			}

		}

		// Reverse crossfade. On completion, the sprites are set exactly to standing hidden and
		// sitting opaque, so any overshoot leaves no partial alpha.
		if (ganeshTransitionEffectSit) {
			
			fadeInAlphaValue += ganeshTransitionFadeInSpeed * Time.deltaTime;
			
			fadeOutAlphaValue -= ganeshTransitionFadeInSpeed * Time.deltaTime;

			standingGaneshSpriteR.color = new Color(standingGaneshSpriteR.color.r, standingGaneshSpriteR.color.g, standingGaneshSpriteR.color.b, fadeOutAlphaValue);

			sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, fadeInAlphaValue);

			
			if(fadeInAlphaValue > 1 && fadeOutAlphaValue < 0){
				
				ganeshTransitionEffectSit = false;
				
				fadeInAlphaValue = 0f;
				
				fadeOutAlphaValue = 1f;

				standingGaneshSpriteR.color = new Color(standingGaneshSpriteR.color.r, standingGaneshSpriteR.color.g, standingGaneshSpriteR.color.b, 0f);

				sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 1f);
				
			}
			
		}

		// Fades only the sitting figure, starting from wherever fadeOutAlphaValue stands;
		// gameFailed sets it to 1 first. The alpha is clamped to 0 on the last frame.
		if (disappearSittingGanesh) {

			fadeOutAlphaValue -= ganeshTransitionFadeInSpeed * Time.deltaTime;
			
			sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, fadeOutAlphaValue);
			
			if(fadeOutAlphaValue < 0){

				sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);

				disappearSittingGanesh = false;
				
			}
			
		}

	}

	/// <summary>
	/// Parses every qna_level1 element into a dictionary of child element name to inner text and
	/// appends it to quizQnALevel1. It then continues the chain: level 2, level 3, copy into
	/// arrays, shuffle, option setup. Dictionary.Add throws if an entry repeats a child name.
	/// </summary>
	public void FetchQnALevel1(){

		XmlDocument xmlDoc = new XmlDocument();
		
		xmlDoc.LoadXml(quizXml.text);
		
		XmlNodeList questionAndAnswersLevel1 = xmlDoc.GetElementsByTagName("qna_level1");
		
		foreach (XmlNode info in questionAndAnswersLevel1) {
			
			XmlNodeList ListInqnaLevel1 = info.ChildNodes;
			
			objLevel1 = new Dictionary<string, string>();
			
			foreach (XmlNode qna_level1 in ListInqnaLevel1) {
				
				objLevel1.Add (qna_level1.Name, qna_level1.InnerText);
				
			}
			
			quizQnALevel1.Add (objLevel1);
			
			// The count and the six arrays are reset on every pass with the same size, the total
			// number of elements, so the last allocation is the one kept. With no matching
			// elements, the loop body never runs and the count and arrays keep their earlier
			// values.
			qnaCountInXmlLevel1 = questionAndAnswersLevel1.Count;
			
			questionLevel1 = new string[questionAndAnswersLevel1.Count];
			
			option1Level1 = new string[questionAndAnswersLevel1.Count];
			
			option2Level1 = new string[questionAndAnswersLevel1.Count];
			
			option3Level1 = new string[questionAndAnswersLevel1.Count];
			
			option4Level1 = new string[questionAndAnswersLevel1.Count];
			
			correctOptionLevel1 = new string[questionAndAnswersLevel1.Count];
			
		}

		FetchQnALevel2();
		
	}

	/// <summary>
	/// Same parse for qna_level2 elements, loading the document again from quizXml.
	/// </summary>
	void FetchQnALevel2(){
		
		XmlDocument xmlDoc = new XmlDocument();
		
		xmlDoc.LoadXml(quizXml.text);
		
		XmlNodeList questionAndAnswersLevel2 = xmlDoc.GetElementsByTagName("qna_level2");
		
		foreach (XmlNode info in questionAndAnswersLevel2) {
			
			XmlNodeList ListInqnaLevel2 = info.ChildNodes;
			
			objLevel2 = new Dictionary<string, string>();
			
			foreach (XmlNode qna_level2 in ListInqnaLevel2) {
				
				objLevel2.Add (qna_level2.Name, qna_level2.InnerText);
				
			}
			
			quizQnALevel2.Add (objLevel2);
			
			qnaCountInXmlLevel2 = questionAndAnswersLevel2.Count;
			
			questionLevel2 = new string[questionAndAnswersLevel2.Count];
			
			option1Level2 = new string[questionAndAnswersLevel2.Count];
			
			option2Level2 = new string[questionAndAnswersLevel2.Count];
			
			option3Level2 = new string[questionAndAnswersLevel2.Count];
			
			option4Level2 = new string[questionAndAnswersLevel2.Count];
			          
			correctOptionLevel2 = new string[questionAndAnswersLevel2.Count];
			
		}
		
		FetchQnALevel3();
		
	}

	/// <summary>
	/// Same parse for qna_level3 elements. It ends the chain by copying all three levels into their
	/// arrays.
	/// </summary>
	void FetchQnALevel3(){
		
		XmlDocument xmlDoc = new XmlDocument();
		
		xmlDoc.LoadXml(quizXml.text);
		
		XmlNodeList questionAndAnswersLevel3 = xmlDoc.GetElementsByTagName("qna_level3");
		
		foreach (XmlNode info in questionAndAnswersLevel3) {
			
			XmlNodeList ListInqnaLevel3 = info.ChildNodes;
			
			objLevel3 = new Dictionary<string, string>();
			
			foreach (XmlNode qna_level3 in ListInqnaLevel3) {
				
				objLevel3.Add (qna_level3.Name, qna_level3.InnerText);
				
			}
			
			quizQnALevel3.Add (objLevel3);
			
			qnaCountInXmlLevel3 = questionAndAnswersLevel3.Count;
			
			questionLevel3 = new string[questionAndAnswersLevel3.Count];
			
			option1Level3 = new string[questionAndAnswersLevel3.Count];
			
			option2Level3 = new string[questionAndAnswersLevel3.Count];
			
			option3Level3 = new string[questionAndAnswersLevel3.Count];
			
			option4Level3 = new string[questionAndAnswersLevel3.Count];
			
			correctOptionLevel3 = new string[questionAndAnswersLevel3.Count];
			
		}

		AssignXmlValuesToArray();

	}
	
	/// <summary>
	/// Copies each entry's question, option1 to option4 and correct values into index b of the
	/// level arrays. TryGetValue writes null into the slot when a key is missing. Only the first
	/// count entries of each list are read.
	/// </summary>
	void AssignXmlValuesToArray () {

		for (int b = 0; b < qnaCountInXmlLevel1; b++) {
			
			quizQnALevel1[b].TryGetValue("question", out questionLevel1[b]);
			
			quizQnALevel1[b].TryGetValue("option1", out option1Level1[b]);
			
			quizQnALevel1[b].TryGetValue("option2", out option2Level1[b]);
			
			quizQnALevel1[b].TryGetValue("option3", out option3Level1[b]);
			
			quizQnALevel1[b].TryGetValue("option4", out option4Level1[b]);
			
			quizQnALevel1[b].TryGetValue("correct", out correctOptionLevel1[b]);
			
		}

		for (int b = 0; b < qnaCountInXmlLevel2; b++) {
			
			quizQnALevel2[b].TryGetValue("question", out questionLevel2[b]);
			
			quizQnALevel2[b].TryGetValue("option1", out option1Level2[b]);
			
			quizQnALevel2[b].TryGetValue("option2", out option2Level2[b]);
			
			quizQnALevel2[b].TryGetValue("option3", out option3Level2[b]);
			
			quizQnALevel2[b].TryGetValue("option4", out option4Level2[b]);
			
			quizQnALevel2[b].TryGetValue("correct", out correctOptionLevel2[b]);
			
		}
		
		for (int b = 0; b < qnaCountInXmlLevel3; b++) {
			
			quizQnALevel3[b].TryGetValue("question", out questionLevel3[b]);
			
			quizQnALevel3[b].TryGetValue("option1", out option1Level3[b]);
			
			quizQnALevel3[b].TryGetValue("option2", out option2Level3[b]);
			
			quizQnALevel3[b].TryGetValue("option3", out option3Level3[b]);
			
			quizQnALevel3[b].TryGetValue("option4", out option4Level3[b]);
			
			quizQnALevel3[b].TryGetValue("correct", out correctOptionLevel3[b]);
			
		}

		reshuffleQnA ();
		
	}

	/// <summary>
	/// Points the active arrays at the current level's arrays, or at the remaining arrays when no
	/// level flag is set, and shuffles all six in step so each entry stays together.
	/// </summary>
	void reshuffleQnA() {

		if (inLevel1) {
			
			qnaCountInXml = qnaCountInXmlLevel1;
			
			question = questionLevel1;
			
			option1 = option1Level1;
			
			option2 = option2Level1;
			
			option3 = option3Level1;
			
			option4 = option4Level1;
			
			correctOption = correctOptionLevel1;
			
		} else if (inLevel2) {
			
			qnaCountInXml = qnaCountInXmlLevel2;
			
			question = questionLevel2;
			
			option1 = option1Level2;
			
			option2 = option2Level2;
			
			option3 = option3Level2;
			
			option4 = option4Level2;
			
			correctOption = correctOptionLevel2;
			
		} else if (inLevel3) {
			
			qnaCountInXml = qnaCountInXmlLevel3;
			
			question = questionLevel3;
			
			option1 = option1Level3;
			
			option2 = option2Level3;
			
			option3 = option3Level3;
			
			option4 = option4Level3;
			
			correctOption = correctOptionLevel3;
			
		} else {
			
			qnaCountInXml = remainingQnA;
			
			question = remainingQuestion;
			
			option1 = remainingOption1;
			
			option2 = remainingOption2;
			
			option3 = remainingOption3;
			
			option4 = remainingOption4;
			
			correctOption = remainingCorrectOption;
			
		}

		// Fisher–Yates shuffle: position x swaps with a random index from x to the end, and
		// Random.Range with ints excludes the upper bound. With 3 entries, x = 0 picks 0 to 2, x =
		// 1 picks 1 or 2 and x = 2 picks 2, giving each order the same chance.
		for (int x = 0; x < qnaCountInXml; x++) {
			
			string tempQuestion = question [x];
			
			string tempOption1 = option1 [x];
			
			string tempOption2 = option2 [x];
			
			string tempOption3 = option3 [x];
			
			string tempOption4 = option4 [x];
			
			string tempCorrectOption = correctOption [x];
			
			int randomPosForSwap = UnityEngine.Random.Range (x, qnaCountInXml);
			
			question [x] = question [randomPosForSwap];
			
			question [randomPosForSwap] = tempQuestion;
			
			option1 [x] = option1 [randomPosForSwap];
			
			option1 [randomPosForSwap] = tempOption1;
			
			option2 [x] = option2 [randomPosForSwap];
			
			option2 [randomPosForSwap] = tempOption2;
			
			option3 [x] = option3 [randomPosForSwap];
			
			option3 [randomPosForSwap] = tempOption3;
			
			option4 [x] = option4 [randomPosForSwap];
			
			option4 [randomPosForSwap] = tempOption4;
			
			correctOption [x] = correctOption [randomPosForSwap];
			
			correctOption [randomPosForSwap] = tempCorrectOption;

			// The active arrays are the same objects as the level or remaining arrays, so these
			// writes store values that the swap above has already put there.
			if (inLevel1) {
				
				questionLevel1 [randomPosForSwap] = tempQuestion;
				
				option1Level1 [randomPosForSwap] = tempOption1;
				
				option2Level1 [randomPosForSwap] = tempOption2;
				
				option3Level1 [randomPosForSwap] = tempOption3;
				
				option4Level1 [randomPosForSwap] = tempOption4;
				
				correctOptionLevel1 [randomPosForSwap] = tempCorrectOption;
				
			} else if (inLevel2) {
				
				questionLevel2 [randomPosForSwap] = tempQuestion;
				
				option1Level2 [randomPosForSwap] = tempOption1;
				
				option2Level2 [randomPosForSwap] = tempOption2;
				
				option3Level2 [randomPosForSwap] = tempOption3;
				
				option4Level2 [randomPosForSwap] = tempOption4;
				
				correctOptionLevel2 [randomPosForSwap] = tempCorrectOption;
				
			} else if (inLevel3) {
				
				questionLevel3 [randomPosForSwap] = tempQuestion;
				
				option1Level3 [randomPosForSwap] = tempOption1;
				
				option2Level3 [randomPosForSwap] = tempOption2;
				
				option3Level3 [randomPosForSwap] = tempOption3;
				
				option4Level3 [randomPosForSwap] = tempOption4;
				
				correctOptionLevel3 [randomPosForSwap] = tempCorrectOption;
				
			} else if(!inLevel1 && !inLevel2 && !inLevel3){
				
				remainingQuestion[randomPosForSwap] = tempQuestion;
				
				remainingOption1[randomPosForSwap] = tempOption1;
				
				remainingOption2[randomPosForSwap] = tempOption2;
				
				remainingOption3[randomPosForSwap] = tempOption3;
				
				remainingOption4[randomPosForSwap] = tempOption4;
				
				remainingCorrectOption[randomPosForSwap] = tempCorrectOption;
				
			}
			
		}

		// Prepares the options for qnaDisplayValue, which every caller sets before shuffling.
		check2Or4Option ();
		
	}

	/// <summary>
	/// Allocates a fresh currentOptions of the matching size and hands off to getCurrentOptions to
	/// fill and shuffle it.
	/// </summary>
	void check2Or4Option () {

		// A question counts as four-option only when all four texts are non-empty, and as
		// two-option only when option3 and option4 are empty. Each data entry must keep all four
		// option elements, even if empty. TryGetValue yields null for a missing one, and Length
		// would then throw. Each question is expected to match exactly one of these two patterns.
		// Both flags are cleared first, so the previous question's kind does not carry over.
		twoOptionQuestion = false;
		fourOptionQuestion = false;
		if (option1[qnaDisplayValue].Length != 0 && (option2[qnaDisplayValue].Length != 0 && (option3[qnaDisplayValue].Length != 0 && option4[qnaDisplayValue].Length != 0))) {
			
			fourOptionQuestion = true;
			
			noOfOptions = 4;
			
			currentOptions = new string[noOfOptions];
			
		} else if (option1[qnaDisplayValue].Length != 0 && (option2[qnaDisplayValue].Length != 0 && (option3[qnaDisplayValue].Length == 0 && option4[qnaDisplayValue].Length == 0))) {
			
			twoOptionQuestion = true;
			
			noOfOptions = 2;
			
			currentOptions = new string[noOfOptions];
			
		}
		
		getCurrentOptions ();

	}
	
	/// <summary>
	/// Copies the entry's option texts into the slots. For two-option questions only slots 0 and 1
	/// exist. The loop body does not use x, so every pass writes the same values.
	/// </summary>
	void getCurrentOptions() {
		
		for (int x = 0; x < noOfOptions; x++) {
			
			currentOptions [0] = option1 [qnaDisplayValue];
			
			currentOptions [1] = option2 [qnaDisplayValue];
			
			if (noOfOptions == 4) {
				
				currentOptions [2] = option3 [qnaDisplayValue];
				
				currentOptions [3] = option4 [qnaDisplayValue];
				
			}
			
		}
		
		reshuffleCurrentOptions();
		
	}
	
	/// <summary>
	/// Same Fisher–Yates swap over the slots, so the correct text can land in any slot. Answers are
	/// judged by text, so no index needs tracking. If two options carry the correct text, either
	/// one counts as right.
	/// </summary>
	void reshuffleCurrentOptions () {

		for (int x = 0; x < noOfOptions; x++) {
			
			string tempCurrentOption = currentOptions [x];
			
			r = UnityEngine.Random.Range(x, noOfOptions);
			
			currentOptions [x] = currentOptions [r];
			
			currentOptions [r] = tempCurrentOption;
			
		}
		
	}
	
	/// <summary>
	/// Holds back the option buttons for one second after the question starts to fade in.
	/// WaitForSeconds uses scaled time, so a pause with timeScale 0 also holds this wait.
	/// </summary>
	IEnumerator WaitForOptionDisplay () {
		
		yield return new WaitForSeconds (1f);
		
		optionDisplay = true;
		
	}

	public void optionMoved() {

	}
	
	/// <summary>
	/// Stops whatever the shared source is playing before switching the clip, so a new sound always
	/// cuts off the previous one.
	/// </summary>
	public void playAudioClip(AudioClip aClip, bool loopAudio){
		
		audioSource.Stop ();
		
		audioSource.clip = aClip;
		
		audioSource.loop = loopAudio;
		
		audioSource.Play ();
		
	}

	void EnableLeafAtRandomizedPositions() {

	}

	/// <summary>
	/// Scores the pick, shows the green leaf and colour for 2 s, then advances to the next question
	/// or ends the run. The zero-second wait defers the work to the next frame.
	/// </summary>
	IEnumerator CorrectAnswerEffects(int selectedOption) {
		
		yield return new WaitForSeconds (0f);

		// No level flag set means the bonus run.
		if(inLevel1){

			scoreInLevel1++;

		}else if(inLevel2){

			scoreInLevel2++;

		}else if(inLevel3){

			scoreInLevel3++;

		}else{

			scoreInBonusLevel++;

		}

		score = scoreInLevel1 + scoreInLevel2 + scoreInLevel3 + scoreInBonusLevel;

		optionLeafAppearDisapper = false;
		
		option1LeafRect.alpha = 0;
		
		option2LeafRect.alpha = 0;
		
		option3LeafRect.alpha = 0;
		
		option4LeafRect.alpha = 0;
		
		selectedAnswerOption = selectedOption;
		
		correctWrongLeaf = greenCorrectLeaf;
		
		correctAnswerLeafAndOptionColourChange = true;
		
		// Update lerps the colour during this wait.
		yield return new WaitForSeconds (2f);
		
		optionSelected = false;
		
		qnADisplay = false;
		
		optionDisplay = false;
		
		// Advances to the next entry and counts it towards the run.
		qnaDisplayValue++;

		questionAttendedInThisLevel++;
		
		// Rebuilds the rects at their start positions using the flags of the question just
		// answered, before check2Or4Option changes them.
		ResetQnALTRect ();
		
		correctAnswerLeafAndOptionColourChange = false;
		
		guiSkin.customStyles[2].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[3].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[4].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[5].normal.textColor = optionDefaultColor;

		// Restores the run length for the three levels. In the bonus run no branch matches, and
		// the value set by the bonus popup stays.
		if(inLevel1){

			noOfQuestionsInThisLevel = noOfQuestionsInLevel1;

		}else if(inLevel2){

			noOfQuestionsInThisLevel = noOfQuestionsInLevel2;

		}else if(inLevel3){

			noOfQuestionsInThisLevel = noOfQuestionsInLevel3;

		}

		// True once the run's last question is answered. With 10 questions, the tenth answer makes
		// the count 10, which is greater than 9.
		if (questionAttendedInThisLevel > noOfQuestionsInThisLevel-1) {

			if(inLevel1){

				noOfAttemptsInLevel1++;
				
				noOfAttempts += 1;

			}else if(inLevel2){
				
				noOfAttemptsInLevel2++;
				
				noOfAttempts += 1;
				
			}else if(inLevel3){
				
				noOfAttemptsInLevel3++;
				
				noOfAttempts += 1;
				
			}

			// Outcome, with noOfAttempts already counting this run: below the pass mark with fewer
			// than 3 runs gives the retry popup, at or above it gives the next level, or WonQuiz
			// for level 3, and below it at 3 runs fails. With pass mark 6, 5 correct on run 1
			// retries, 5 on run 3 fails, and 7 on any run passes.
			if (inLevel1) {
				
				if (scoreInLevel1 < minNoOfCorrectAnsInLevel1 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel1 >= minNoOfCorrectAnsInLevel1 && noOfAttempts <= 3) {
					
					StartCoroutine(proceedToNxtLevel());
					
				} else if (scoreInLevel1 < minNoOfCorrectAnsInLevel1 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());
					
				}
				
			} else if (inLevel2) {
				
				if (scoreInLevel2 < minNoOfCorrectAnsInLevel2 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel2 >= minNoOfCorrectAnsInLevel2 && noOfAttempts <= 3) {
					
					StartCoroutine(proceedToNxtLevel());
					
				} else if (scoreInLevel2 < minNoOfCorrectAnsInLevel2 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());

				}
				
			} else if (inLevel3) {
				
				if (scoreInLevel3 < minNoOfCorrectAnsInLevel3 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel3 >= minNoOfCorrectAnsInLevel3 && noOfAttempts <= 3) {

					StartCoroutine(WonQuiz());
					
				} else if (scoreInLevel3 < minNoOfCorrectAnsInLevel3 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());
					
				}
				
			} else {

				// Bonus run finished.
				StartCoroutine(WonBig());

			}
			
		} else {
			
			// More questions remain, so this prepares the next entry's options and lets OnGUI
			// restart the fade.
			check2Or4Option();
			
			fadeInOutQuestion = false;
			
			qnADisplay = true;

		}

	}
	
	/// <summary>
	/// Marks the pick red, turns the correct slot green 0.5 s later, and after another 2.5 s
	/// advances exactly as CorrectAnswerEffects does, but without scoring. It also clears the
	/// per-slot correctAnswerOption flags.
	/// </summary>
	IEnumerator WrongAnswerEffects (int selectedOption) {
		
		yield return new WaitForSeconds (0f);
		
		correctWrongLeaf = redWrongLeaf;
		
		optionLeafAppearDisapper = false;
		
		option1LeafRect.alpha = 0;
		
		option2LeafRect.alpha = 0;
		
		option3LeafRect.alpha = 0;
		
		option4LeafRect.alpha = 0;
		
		selectedAnswerOption = selectedOption;
		
		wrongAnswerLeafAndOptionColourChange = true;
		
		yield return new WaitForSeconds (0.5f);
		
		correctAnswerIndicationLeafAndOptionColourChange = true;
		
		yield return new WaitForSeconds (2.5f);
		
		optionSelected = false;
		
		qnADisplay = false;
		
		optionDisplay = false;
		
		qnaDisplayValue++;
		
		questionAttendedInThisLevel++;
		
		ResetQnALTRect ();
		
		wrongAnswerLeafAndOptionColourChange = false;
		
		correctAnswerIndicationLeafAndOptionColourChange = false;
		
		correctAnswerOption[0] = false;
		
		correctAnswerOption[1] = false;
		
		correctAnswerOption[2] = false;
		
		correctAnswerOption[3] = false;

		guiSkin.customStyles[2].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[3].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[4].normal.textColor = optionDefaultColor;
		
		guiSkin.customStyles[5].normal.textColor = optionDefaultColor;

		if(inLevel1){
			
			noOfQuestionsInThisLevel = noOfQuestionsInLevel1;
			
		}else if(inLevel2){
			
			noOfQuestionsInThisLevel = noOfQuestionsInLevel2;
			
		}else if(inLevel3){
			
			noOfQuestionsInThisLevel = noOfQuestionsInLevel3;
			
		}

		if (questionAttendedInThisLevel > noOfQuestionsInThisLevel-1) {
			
			if(inLevel1){
				
				noOfAttemptsInLevel1++;
				
				noOfAttempts += 1;
				
			}else if(inLevel2){
				
				noOfAttemptsInLevel2++;
				
				noOfAttempts += 1;
				
			}else if(inLevel3){
				
				noOfAttemptsInLevel3++;
				
				noOfAttempts += 1;
				
			}
			
			if (inLevel1) {
				
				if (scoreInLevel1 < minNoOfCorrectAnsInLevel1 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel1 >= minNoOfCorrectAnsInLevel1 && noOfAttempts <= 3) {
					
					StartCoroutine(proceedToNxtLevel());
					
				} else if (scoreInLevel1 < minNoOfCorrectAnsInLevel1 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());

				}
				
			} else if (inLevel2) {
				
				if (scoreInLevel2 < minNoOfCorrectAnsInLevel2 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel2 >= minNoOfCorrectAnsInLevel2 && noOfAttempts <= 3) {
					
					StartCoroutine(proceedToNxtLevel());
					
				} else if (scoreInLevel2 < minNoOfCorrectAnsInLevel2 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());
					
				}
				
			} else if (inLevel3) {
				
				if (scoreInLevel3 < minNoOfCorrectAnsInLevel3 && noOfAttempts < 3) {
					
					reAttemptMsg = true;
					
				} else if (scoreInLevel3 >= minNoOfCorrectAnsInLevel3 && noOfAttempts <= 3) {
					
					StartCoroutine(WonQuiz());

				} else if (scoreInLevel3 < minNoOfCorrectAnsInLevel3 && noOfAttempts >= 3) {
					
					StartCoroutine(gameFailed());
					
				}
				
			} else {
				
				StartCoroutine(WonBig());
				
			}

		} else {
			
			check2Or4Option();
			
			fadeInOutQuestion = false;
			
			qnADisplay = true;
			
		}

	}

	/// <summary>
	/// Shows the level-cleared popup and starts the stand-then-sit crossfade.
	/// </summary>
	IEnumerator proceedToNxtLevel() {
		
		yield return new WaitForSeconds (0f);
		
		proceedToNextLevelMsg = true;

		ganeshTransitionEffectStand = true;
		
	}

	/// <summary>
	/// Failure visuals: the moon sprite changes, the halo becomes fully transparent, and the
	/// sitting figure fades from full alpha. The attempt count is cleared for a restart.
	/// </summary>
	IEnumerator gameFailed() {
		
		yield return new WaitForSeconds (0f);
		
		moonSpriteR.sprite = noMoonSprite;
		
		moonLightHalo.color = new Color32(0,0,0,0);

		gameFailedMsg = true;

		disappearSittingGanesh = true;

		fadeOutAlphaValue = 1f;

		noOfAttempts = 0;
		
		correctAnswerOption[0] = false;
		
		correctAnswerOption[1] = false;
		
		correctAnswerOption[2] = false;
		
		correctAnswerOption[3] = false;
		
	}

	/// <summary>
	/// Runs after level 3 is passed. The first two assignments execute inside StartCoroutine before
	/// the first yield, so every level flag is false before the caller continues, and later steps
	/// treat the game as the bonus run.
	/// </summary>
	IEnumerator WonQuiz() {

		inLevel3 = false;

		qnaDisplayValue = 0;

		yield return new WaitForSeconds (0f);

		// The bonus run is offered unless every level used three or more runs. Each level adds a
		// block to remainingQnA and records where in its arrays the copying starts.
		if (noOfAttemptsInLevel1 < 3 || noOfAttemptsInLevel2 < 3 || noOfAttemptsInLevel3 < 3) {
			
			// Levels 1 and 2 contribute only after one or two runs; level 3 contributes after one
			// to three. Example: level 1 in one run, level 2 in two, level 3 in one gives 20 + 10
			// + 30 = 60 entries, taken from level 1 indices 10 to 29, level 2 indices 20 to 29 and
			// level 3 indices 10 to 39. These start right after the entries that 10-question runs
			// displayed, and the level arrays must reach those indices.
			if (noOfAttemptsInLevel1 == 1) {
				
				remainingQnA += 20;
				
				remainingQnALevel1 = 20;
				
				remainingQnALevel1ArrayValue = 10;
				
				remainingQnALevel1ArrayValueStatic = 10;
				
			} else if (noOfAttemptsInLevel1 == 2) {
				
				remainingQnA += 10;
				
				remainingQnALevel1 = 10;
				
				remainingQnALevel1ArrayValue = 20;
				
				remainingQnALevel1ArrayValueStatic = 20;
				
			}
			
			if (noOfAttemptsInLevel2 == 1) {
				
				remainingQnA += 20;
				
				remainingQnALevel2 = 20;
				
				remainingQnALevel2ArrayValue = 10;
				
				remainingQnALevel2ArrayValueStatic = 10;
				
				
			} else if (noOfAttemptsInLevel2 == 2) {
				
				remainingQnA += 10;
				
				remainingQnALevel2 = 10;
				
				remainingQnALevel2ArrayValue = 20;
				
				remainingQnALevel2ArrayValueStatic = 20;

				
			}
			
			if (noOfAttemptsInLevel3 == 1) {
				
				remainingQnA += 30;
				
				remainingQnALevel3 = 30;
				
				remainingQnALevel3ArrayValue = 10;
				
				remainingQnALevel3ArrayValueStatic = 10;

				
			} else if (noOfAttemptsInLevel3 == 2) {
				
				remainingQnA += 20;
				
				remainingQnALevel3 = 20;
				
				remainingQnALevel3ArrayValue = 20;
				
				remainingQnALevel3ArrayValueStatic = 20;
				
			} else if (noOfAttemptsInLevel3 == 3) {
				
				remainingQnA += 10;
				
				remainingQnALevel3 = 10;
				
				remainingQnALevel3ArrayValue = 30;
				
				remainingQnALevel3ArrayValueStatic = 30;
				
			}
			
			// All six bonus arrays get their full size here, and the three copy coroutines fill
			// consecutive blocks.
			remainingQuestion = new string[remainingQnA];
			
			remainingOption1 = new string[remainingQnA];
			
			remainingOption2 = new string[remainingQnA];
			
			remainingOption3 = new string[remainingQnA];
			
			remainingOption4 = new string[remainingQnA];
			
			remainingCorrectOption = new string[remainingQnA];

			StartCoroutine (AssignRemainingXmlValuesToArrayL1 ());
			
		} else {
			
			// Every level needed three runs, so the game goes straight to the win popup without a
			// bonus run.
			youWonMsg = true;

			levelName = string.Empty;

			StartCoroutine (WonQuizEffectsCommon ());
			
		}

		// Runs in both branches, so the crossfade plays on any level-3 pass.
		ganeshTransitionEffectStand = true;
		
	}

	/// <summary>
	/// Switches to the full moon 0.2 s after the win popup appears.
	/// </summary>
	IEnumerator WonQuizEffectsCommon(){
		
		yield return new WaitForSeconds (0.2f);
		
		moonSpriteR.sprite = fullMoonSprite;
		
		moonLightHalo.color = new Color32(111,111,111,255);

	}
	
	/// <summary>
	/// Full-moon effect, then after another second the same reset and menu exit as the popups' Quit
	/// buttons. ResetAll precedes clearing gameplayStarted because it sets that flag true.
	/// </summary>
	IEnumerator WonQuizEffects(){
		
		yield return new WaitForSeconds (0.2f);
		
		moonSpriteR.sprite = fullMoonSprite;
		
		moonLightHalo.color = new Color32(111,111,111,255);
		
		yield return new WaitForSeconds (1f);

		disappearSittingGanesh = false;
		
		sittingGaneshSpriteR.color = new Color(sittingGaneshSpriteR.color.r, sittingGaneshSpriteR.color.g, sittingGaneshSpriteR.color.b, 0f);
		
		ResetAll();
		
		gameplayStarted = false;
		
		gameplayGObj.SetActive(false);
		
		questionAttendedInThisLevel = 0;
		
		AccessAllGames.gameSelectedFromActivityHome = false;

		AccessAllGames.singAsongSelected = false;
		
		AccessAllGames.quizSelected = true;
		
		AccessAllGames.dressupSelected = false;
		
		AccessAllGames.colouringSelected = false;

		AccessAllGames.puzzleSelected = false;

		Application.LoadLevel("MenuGames");

	}
	
	/// <summary>
	/// Copies level 1's block into remaining indices 0 to remainingQnALevel1 − 1, advancing the
	/// cursor into the level arrays per entry. A cursor of 0 means level 1 contributes nothing, and
	/// the copy is skipped. After 0.1 s it chains to level 2.
	/// </summary>
	IEnumerator AssignRemainingXmlValuesToArrayL1 () {
		
		if (remainingQnALevel1ArrayValue > 0) {
			
			for (int rq1 = 0; rq1 < remainingQnALevel1; rq1++) {
				
				remainingQuestion [rq1] = questionLevel1 [remainingQnALevel1ArrayValue];
				
				remainingOption1 [rq1] = option1Level1 [remainingQnALevel1ArrayValue];
				
				remainingOption2 [rq1] = option2Level1 [remainingQnALevel1ArrayValue];
				
				remainingOption3 [rq1] = option3Level1 [remainingQnALevel1ArrayValue];
				
				remainingOption4 [rq1] = option4Level1 [remainingQnALevel1ArrayValue];
				
				remainingCorrectOption [rq1] = correctOptionLevel1 [remainingQnALevel1ArrayValue];
				
				remainingQnALevel1ArrayValue++;
				
			}
			
		}
		
		yield return new WaitForSeconds (0.1f);
		
		StartCoroutine (AssignRemainingXmlValuesToArrayL2());
		
	}
	
	IEnumerator AssignRemainingXmlValuesToArrayL2 () {
		
		if (remainingQnALevel2ArrayValue > 0) {
			
			// Level 2's block follows level 1's. For blocks of 20 and 10, it fills remaining
			// indices 20 to 29.
			for (int rq2 = remainingQnALevel1; rq2 < remainingQnALevel2 + remainingQnALevel1; rq2++) {
				
				remainingQuestion [rq2] = questionLevel2 [remainingQnALevel2ArrayValue];
				
				remainingOption1 [rq2] = option1Level2 [remainingQnALevel2ArrayValue];
				
				remainingOption2 [rq2] = option2Level2 [remainingQnALevel2ArrayValue];
				
				remainingOption3 [rq2] = option3Level2 [remainingQnALevel2ArrayValue];
				
				remainingOption4 [rq2] = option4Level2 [remainingQnALevel2ArrayValue];
				
				remainingCorrectOption [rq2] = correctOptionLevel2 [remainingQnALevel2ArrayValue];
				
				remainingQnALevel2ArrayValue++;
				
			}
			
		}
		
		yield return new WaitForSeconds (0.1f);
		
		StartCoroutine (AssignRemainingXmlValuesToArrayL3());
		
	}
	
	IEnumerator AssignRemainingXmlValuesToArrayL3 () {
		
		if (remainingQnALevel3ArrayValue > 0) {
			
			// Level 3's block fills the rest, from remainingQnALevel1 + remainingQnALevel2 up to
			// remainingQnA − 1.
			for (int rq3 = remainingQnALevel1 + remainingQnALevel2; rq3 < remainingQnALevel3 + remainingQnALevel1 + remainingQnALevel2; rq3++) {
				
				remainingQuestion [rq3] = questionLevel3 [remainingQnALevel3ArrayValue];
				
				remainingOption1 [rq3] = option1Level3 [remainingQnALevel3ArrayValue];
				
				remainingOption2 [rq3] = option2Level3 [remainingQnALevel3ArrayValue];
				
				remainingOption3 [rq3] = option3Level3 [remainingQnALevel3ArrayValue];
				
				remainingOption4 [rq3] = option4Level3 [remainingQnALevel3ArrayValue];
				
				remainingCorrectOption [rq3] = correctOptionLevel3 [remainingQnALevel3ArrayValue];
				
				remainingQnALevel3ArrayValue++;
				
			}
			
		}
		
		yield return new WaitForSeconds (0.1f);
		
		// Every level flag is false here, so reshuffleQnA shuffles the remaining arrays and
		// prepares entry 0, which WonQuiz set as qnaDisplayValue.
		reshuffleQnA ();
		
		youHaveSomeExtraQuestionsToAnswer = true;

		levelName = string.Empty;
		
	}

	/// <summary>
	/// End of the bonus run: starts the crossfade and shows the final popup.
	/// </summary>
	IEnumerator WonBig() {
		
		yield return new WaitForSeconds (0f);
		
		ganeshTransitionEffectStand = true;

		attendedAllQuestionsAndWon = true;
		
	}

	/// <summary>
	/// Replaces the rects with new objects at their start positions. Tweens still running on the
	/// old objects no longer move what OnGUI draws. questionRect goes back to transparent for the
	/// next fade-in.
	/// </summary>
	void ResetQnALTRect() {
		
		optionRect = new LTRect ((0.47f * screenWidth), (0.65f * screenHeight), (questionRectWidth * screenWidth), (questionRectHeight * screenHeight));
		
		questionRect = new LTRect ((0.28f * screenWidth), (0.3f * screenHeight), (questionRectWidth * screenWidth), (questionRectHeight * screenHeight));

		if (twoOptionQuestion) {
			
			option1Rect = new LTRect ((0.4f * screenWidth), (0.35f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option2Rect = new LTRect ((0.4f * screenWidth), (0.47f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
		} else if (fourOptionQuestion) {
			
			option1Rect = new LTRect ((0.4f * screenWidth), (0.35f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
			option2Rect = new LTRect ((0.4f * screenWidth), (0.47f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
			
		}
		
		option3Rect = new LTRect ((0.4f * screenWidth), (0.59f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
		
		option4Rect = new LTRect ((0.4f * screenWidth), (0.71f * screenHeight), (optionRectWidth * screenWidth), (optionRectHeight * screenHeight));
		
		questionRect.alpha = 0;
		
	}
	
	/// <summary>
	/// When globals.FULL_VERSION_PACK_ENABLED is false, freezes the game, opens the purchase popup
	/// and returns true. Callers then skip the rest of their step.
	/// </summary>
	bool checkForInappPurchase(){
		
		if (!globals.FULL_VERSION_PACK_ENABLED) {
			
			playPauseGameplay();
			
			inAppPopUpGO.SetActive (true);
			
			return true;
			
		}
		
		return false;
		
	}

	/// <summary>
	/// Hands the item id to the first active inappInitializeAndVerify found in the scene, then
	/// checks the result in a coroutine.
	/// </summary>
	public void initiatePurchase(string itemId){
		FindObjectOfType<inappInitializeAndVerify>().triggerPurchase(itemId);
		StartCoroutine(checkForPurchaseCallBack(itemId));
	}

	/// <summary>
	/// StartCoroutine runs this up to its first yield at once, so the flag is checked once, right
	/// after triggerPurchase returns. Only "FULL_VERSION_PACK" is recognised. When its flag is set,
	/// playPauseGameplay toggles, which resumes a game paused by checkForInappPurchase, and the
	/// popup object is set active. Any other id ends after one frame.
	/// </summary>
	IEnumerator checkForPurchaseCallBack(string itemId){

		bool check = false;

		switch(itemId){

		case "FULL_VERSION_PACK":
			
			if(globals.FULL_VERSION_PACK_ENABLED){
				
				check = true;
				
			}
			
			break;

		}

		if(check){

			playPauseGameplay();
			
			inAppPopUpGO.SetActive(true);
			
			yield break;
		}

		yield return null;
	}

	/// <summary>
	/// Toggle. Pausing sets timeScale to 0, which stops the deltaTime-driven fades in Update and
	/// every WaitForSeconds in the coroutines, and pauses each playing AudioSource. Resuming
	/// restores timeScale 1, calls Play on exactly the recorded sources and empties the list.
	/// </summary>
	public void playPauseGameplay(){

		if (!playPause) {

			Time.timeScale = 0;

			// FindObjectsOfType returns only active objects, so sources on inactive objects are
			// left alone.
			AudioSource[] allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			foreach (AudioSource audioS in allAudioSources)
			{
				if (audioS.isPlaying){
					audioS.Pause();
					pausedSources.Add(audioS);
				}
			}

			playPause = true;

		} else if (playPause) {

			Time.timeScale = 1;

			foreach (AudioSource aSource in pausedSources){
				aSource.Play();
			}

			pausedSources.Clear();

			playPause = false;

		}

	}

}
