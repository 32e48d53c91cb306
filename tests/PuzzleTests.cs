/*
 * Opens a puzzle from the selection rows, then checks its timer and how pieces react to the
 * pointer. The timer counts only while resumeExitScreen is false: of the 85 seconds waited, 30
 * plus 35 count, giving "01 : 05". It stops at 24 joined pieces and shows an empty string once
 * startTimer is off.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests
{
	[Fact]
	public void TheTimerCountsOutsideTheExitScreenUntil24PiecesAndPiecesShrinkUnderThePointer()
	{
		Game.Start("ArjunaPuzzle");
		Game.Do("tap 890 457");
		Assert.Equal("PuzzleKrishna", Application.loadedLevelName);
		Common common = Game.Find<Common>();
		Text text = GameObject.Find("TimerText").GetComponent<Text>();
		Game.Do("wait 30", "send Puzzle resumeExitScreen true", "wait 20", "send Puzzle resumeExitScreen false", "wait 35");
		Assert.Equal("01 : 05", text.text);
		common.p_int_piece_joined = 24;
		Game.Do("wait 10");
		Assert.Equal("01 : 05", text.text);
		common.startTimer = false;
		Game.Do("wait 0.1");
		Assert.Equal("", text.text);

		Transform piece1 = GameObject.Find("Piece1").transform, piece2 = GameObject.Find("Piece2").transform;
		// A piece under the pointer scales to 0.95 and returns to 1 when the pointer leaves; with
		// the exit screen flag set, hovering Piece1 keeps it at full size.
		Game.Do("move 358 384");
		Assert.Equal(0.95f, piece1.localScale.x);
		Game.Do("move 600 600");
		Assert.Equal(1, piece1.localScale.x);
		common.resumeExitScreen = true;
		Game.Do("move 358 384");
		Assert.Equal(1, piece1.localScale.x);
		Game.Do("move 666 384");
		Assert.Equal(0.95f, piece2.localScale.x);
		Game.Do("move 600 600");
		Assert.Equal(1, piece2.localScale.x);
	}
}
