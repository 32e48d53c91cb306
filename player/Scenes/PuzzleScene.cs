using UnityEngine;
using UnityEngine.UI;

/// "PuzzleKrishna" (the first row of the puzzle home): the puzzle's shared state (Common, the timer
/// started), the timer's text, a piece with ObjectScalingEffectPuzzle and one with ObjectScalingEffect.
public static class PuzzleScene
{
	public static void Build()
	{
		Make.Camera();
		GameObject main = Make.Obj("Puzzle");
		Common common = main.AddComponent<Common>();
		common.startTimer = true;
		timer clock = main.AddComponent<timer>();
		clock.p_script_common = common;
		clock.timeDisplayText = Make.Obj("TimerText", 0, 4.3f).AddComponent<Text>();
		ObjectScalingEffectPuzzle piece = Make.Button("Piece1", -2, 0, 2, 2).AddComponent<ObjectScalingEffectPuzzle>();
		piece.scriptCommonGObj = main;
		Make.Button("Piece2", 2, 0, 2, 2).AddComponent<ObjectScalingEffect>();
	}
}
