/*
 * Accumulates elapsed time while the shared Common object has startTimer set and resumeExitScreen
 * clear, splits it into hours, minutes and seconds in Update, and OnGUI writes those into
 * timeDisplayText, blanking the text whenever startTimer is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
	private int restSeconds;

	private int roundedRestSeconds;

	public int displaySeconds;

	public int displayMinutes;

	public int displayHours;

	private int countDownSeconds;

	public float ft_totalTimeAfterCarGetStarts;

	public GUIStyle guiStyle_hud;

	public Common p_script_common;
    // script ref.

    public Text timeDisplayText;
	private void OnGUI()
	{
		if (this.p_script_common.startTimer)
		{
			timeDisplayText.text = (this.displayHours > 0 ? this.displayHours.ToString("00") + " : " : string.Empty) + this.displayMinutes.ToString("00") + " : " + this.displaySeconds.ToString("00");
		}
		else
		{
			timeDisplayText.text = string.Empty;
		}
	}

	private void Update()
	{
		if (this.p_script_common.startTimer && !this.p_script_common.resumeExitScreen)
		{
			// Time stops accumulating once p_int_piece_joined reaches 24, so the shown time
			// freezes at that total.
			if(this.p_script_common.p_int_piece_joined < 24)
			this.ft_totalTimeAfterCarGetStarts += Time.deltaTime;
			// The cast truncates, so 59.9 elapsed seconds counts as 59.
			this.restSeconds = this.countDownSeconds + (int)this.ft_totalTimeAfterCarGetStarts;
			this.roundedRestSeconds = Mathf.CeilToInt(this.restSeconds);
			this.displaySeconds = this.roundedRestSeconds % 60;
			this.displayMinutes = this.roundedRestSeconds / 60;
			this.displayHours = this.roundedRestSeconds / 3600;
			// Minutes wrap at 60 and OnGUI shows the hours in front, so 3725 seconds displays as
			// "01 : 02 : 05".
			this.displayMinutes %= 60;
		}
	}
}
