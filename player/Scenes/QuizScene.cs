using UnityEngine;
using UnityEngine.UI;

/// "ArjunaQuiz": the quiz with its GUISkin (styles named for what they draw), the moon, Ganesh,
/// the close object, the score and level texts, the resume panel, the purchase pop-up and the store
/// check. The options drop to x 410..870 and, from the top of the screen, rows at 0.51, 0.615, 0.72
/// and 0.825 of its height, each 0.1 high.
public static class QuizScene
{
	public static readonly string[] Styles = { "style0", "question", "option1", "option2", "option3", "option4", "won", "message-button", "style8", "message", "style10", "exit", "resume" };

	public static void Build()
	{
		Make.Camera();
		Make.Obj("StoreCheck").AddComponent<inappInitializeAndVerify>();
		Make.Obj("LeanTouch").AddComponent<Lean.LeanTouch>();
		GameObject main = Make.Obj("Quiz");
		Quiz quiz = main.AddComponent<Quiz>();
		quiz.quizScriptGObj = main;
		quiz.quizEnglishXml = Resources.Load<TextAsset>("Quiz/QuizEnglish");
		quiz.englishFont = new Font { name = "English" };
		quiz.inLevel1 = true;
		quiz.qnADisplay = true;
		quiz.guiSkin = new GUISkin { customStyles = System.Array.ConvertAll(Styles, s => new GUIStyle(s)) };
		quiz.audioSource = Make.Source(Make.Obj("QuizAudio"));
		quiz.aClipObjectSelection = Make.Clip("ObjectSelection", 0.3f);
		quiz.aClipCorrectAnswer = Make.Clip("CorrectAnswer", 0.5f);
		quiz.aClipWrongAnswer = Make.Clip("WrongAnswer", 0.5f);
		quiz.aClipGameFail = Make.Clip("GameFail");
		quiz.aClipGameWon = Make.Clip("GameWon");
		quiz.correctAnswerOption = new bool[4];
		quiz.optionDefaultColor = Color.black;
		quiz.optionCorrectColor = Color.green;
		quiz.optionWrongColor = Color.red;
		quiz.greenCorrectLeaf = new Texture2D(4, 4) { name = "GreenLeaf" };
		quiz.redWrongLeaf = new Texture2D(4, 4) { name = "RedLeaf" };
		quiz.moonGObj = Make.Obj("Moon", 4, 3);
		quiz.moonSpriteR = Make.Sprite(quiz.moonGObj, null);
		quiz.moonLightHalo = quiz.moonGObj.AddComponent<Light>();
		quiz.moonDefaultSprite = Sprite.Create("HalfMoon");
		quiz.fullMoonSprite = Sprite.Create("FullMoon");
		quiz.noMoonSprite = Sprite.Create("NoMoon");
		quiz.gameplayGObj = Make.Obj("Gameplay");
		quiz.homeGObj = Make.Obj("QuizHome");
		quiz.sittingGaneshGObj = Make.Obj("SittingGanesh", -4, -2, quiz.gameplayGObj);
		quiz.sittingGaneshSpriteR = Make.Sprite(quiz.sittingGaneshGObj, "SittingGanesh");
		quiz.standingGaneshSpriteR = Make.Sprite(Make.Obj("StandingGanesh", -4, -2, quiz.gameplayGObj), "StandingGanesh");
		quiz.standingGaneshSpriteR.color = new Color(1, 1, 1, 0);
		quiz.leafSproutingGObj = new[] { Make.Obj("LeafSprouting", 0, 0, quiz.gameplayGObj) };
		quiz.leafFallingGObj = new[] { Make.Obj("LeafFalling", 0, 0, quiz.gameplayGObj) };
		quiz.closeGObj = Make.Button("Close", 6, 4.3f);
		quiz.closeSpriteR = Make.Sprite(quiz.closeGObj, "Close");
		quiz.resumeSelection = Make.Obj("ResumePanel");
		quiz.resumeSelection.SetActive(false);
		quiz.inAppPopUpGO = Make.Obj("InAppPopUp");
		quiz.inAppPopUpGO.SetActive(false);
		quiz.ScoreDisplayText = Make.Obj("Score", -5, 4.3f).AddComponent<Text>();
		quiz.LevelNameDisplay = Make.Obj("Level", -2, 4.3f).AddComponent<Text>();
	}
}
