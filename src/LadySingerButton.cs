/*
 * Handles taps on the four singer buttons in the same way as BirdButton. With no popup, exit,
 * recording or help active, it plays the singer's GAF clip and music when the singer is free or
 * the full pack is on. It then sets one singer flag and clears all bird selections. The white lady
 * and the second male first call checkForInappPurchase and, when it returns true, freeze time and
 * audio without changing the selection.
 */
using UnityEngine;
using GAF.Core;

public class LadySingerButton : MonoBehaviour
{
	public AudioClip audioClip;
	public GAFMovieClip gafClip;
	public int orderOfSong;

	public bool orangeLady;
	public bool whiteLady;
	public bool male1;
	public bool male2;

	void OnMouseDown()
	{
		if(!SingSongController._main.inAppPopUpGO.activeSelf && 
		   !SingSongController._main.saveResumeAndExit && 
		   !SingSongController._main._isRecording && 
		   !SingSongController._main.helpOpened)
		{
			// The orange lady and the first male always play; the other two need the full pack.
			if(orangeLady || male1 || globals.FULL_VERSION_PACK_ENABLED)
			{
				SingSongController._main.SetMainMusic(audioClip, orderOfSong);
				gafClip.play();
			}

			if(orangeLady)
			{
				SingSongController._main.orangeLadySelected = true;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
				
				ResetBirdSelections();
			}
			else if(whiteLady)
			{
				// A true result leaves timeScale at 0 and audio paused, and keeps the previous
				// selection.
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}

				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = true;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
				
				ResetBirdSelections();
			}
			else if(male1)
			{
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = true;
				SingSongController._main.male2Selected = false;
				
				ResetBirdSelections();
			}
			else if(male2)
			{
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}

				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = true;
				
				ResetBirdSelections();
			}
		}
	}

	public void SetIdleSprite()
	{
		gafClip.stop();
	}

	public void SetPlaySprite()
	{
		gafClip.stop();
		gafClip.play();
	}

	/// <summary>
	/// Clears all eight bird slots, so selectedBird must hold at least eight entries.
	/// </summary>
	void ResetBirdSelections()
	{
		SingSongController._main.selectedBird[0] = false;
		SingSongController._main.selectedBird[1] = false;
		SingSongController._main.selectedBird[2] = false;
		SingSongController._main.selectedBird[3] = false;
		SingSongController._main.selectedBird[4] = false;
		SingSongController._main.selectedBird[5] = false;
		SingSongController._main.selectedBird[6] = false;
		SingSongController._main.selectedBird[7] = false;
	}
}
