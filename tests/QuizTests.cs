/*
 * Plays the quiz by tapping option rows, whose y positions are listed in RowY from top to bottom,
 * and reads the score, logged sounds and GUI.Screen lines. Covers the level-cleared and
 * failed-attempt messages, the popup behind the full version, changing option counts between
 * questions, and the close panel.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
	static Quiz Q { get { return Game.Find<Quiz>(); } }
	static readonly float[] RowY = { 338, 257, 176.6f, 96 };

	/// Waits for the options to drop, then taps the right one or a wrong one.
	public static void Answer(bool right)
	{
		Game.Do("wait 2.1");
		// The slot is where the correct answer sits among the current options; a wrong answer
		// takes the next slot, wrapping past the last, so with two options slot 1 becomes 0.
		int slot = Array.IndexOf(Q.currentOptions, Q.correctOption[Q.qnaDisplayValue]);
		// The number of drawn buttons must equal the number of options.
		Assert.Equal(Q.currentOptions.Length, GUI.Screen.Count(l => l.StartsWith("button")));
		if (!right) slot = (slot + 1) % Q.currentOptions.Length;
		Game.Do("tap 640 " + RowY[slot]);
		// After a wrong answer the next question comes later, so the wait is 3.1 seconds instead
		// of 2.1.
		Game.Do(right ? "wait 2.1" : "wait 3.1");
	}

	static bool Shows(string text) { return GUI.Screen.Any(l => l.Contains(text)); }

	[Fact]
	public void ALevelClearedAndAnAttemptFailedShowTheirMessagesAndContinueIsBehindTheFullVersion()
	{
		Game.Start("ArjunaQuiz");
		Assert.Equal(30, Q.qnaCountInXmlLevel1);
		Game.Do("wait 0.5");
		// No option buttons are drawn half a second in, and a tap at 100 700 selects nothing.
		Assert.DoesNotContain(GUI.Screen, l => l.StartsWith("button"));
		Game.Do("wait 1.6", "tap 100 700", "wait 0.1");
		Assert.False(Q.optionSelected);
		Game.Do("tap 640 " + RowY[Array.IndexOf(Q.currentOptions, Q.correctOption[0])], "wait 0.5");
		Assert.True(Game.Logged("sound: CorrectAnswer (QuizAudio)"));
		Assert.True(Shows("texture \"GreenLeaf\""));
		Assert.Equal(1, Q.score);
		Game.Do("wait 1.6");
		Answer(false);
		Assert.True(Game.Logged("sound: WrongAnswer (QuizAudio)"));
		Assert.Equal(1, Q.score);
		// Questions 2 to 6 are answered right and 7 to 9 wrong, adding five to the first point: 6
		// of 10 clears the level, while 5 of 10 below is a failed attempt.
		for (int i = 2; i < 10; i++) Answer(i < 7);
		Assert.Equal(6, Q.score);
		Assert.True(Shows("Congratulations! You have cleared Level 1 successfully."));
		Game.Do("tap 778 365");
		Assert.True(Q.inAppPopUpGO.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Q.inLevel1);

		Game.Start("ArjunaQuiz");
		for (int i = 0; i < 10; i++) Answer(i < 5);
		Assert.True(Shows("Try again, You have 2 more attempts in Level 1"));
		Game.Do("tap 778 365");
		Assert.True(Q.inAppPopUpGO.activeSelf);
		Game.Start("ArjunaQuiz");
		for (int i = 0; i < 10; i++) Answer(false);
		Game.Do("tap 553 365");
		Assert.Equal("MenuGames", Application.loadedLevelName);
	}

	[Fact]
	public void ATwoOptionQuestionAfterAFourOptionOneDrawsTwoOptions()
	{
		// The fixed seed fixes the question order, so within ten questions one with two options
		// follows one whose third option is not empty.
		UnityEngine.Random.InitState(7);
		Game.Start("ArjunaQuiz");
		bool seen = false;
		for (int i = 0; i < 10; i++)
		{
			bool fourBefore = i > 0 && Q.option3[Q.qnaDisplayValue - 1].Length > 0;
			seen |= fourBefore && Q.currentOptions.Length == 2;
			Answer(true);
		}
		Assert.True(seen);
		Assert.False(Game.Logged("exception"));
	}

	[Fact]
	public void TheCloseObjectOpensTheResumeOrExitPanel()
	{
		Game.Start("ArjunaQuiz");
		// The close object opens the resume panel; 639 380 closes it, and 367 380 goes back to the
		// games menu.
		Game.Do("tap 973 714");
		Assert.True(Q.resumeSelection.activeSelf);
		Assert.True(Shows("[exit]"));
		Game.Do("tap 639 380");
		Assert.False(Q.resumeSelection.activeSelf);
		Game.Do("tap 973 714", "tap 367 380");
		Assert.Equal("MenuGames", Application.loadedLevelName);
	}
}
