/*
 * When no exit, help or purchase popup is active, a press resets controller values, then calls
 * GoToSingmode.
 */
using UnityEngine;

public class ButtonToogleGameMode : MonoBehaviour {

	void OnMouseDown()
	{
		if(!SingSongController._main.saveResumeAndExit && 
		   !SingSongController._main.helpOpened &&
		   !SingSongController._main.inAppPopUpGO.activeSelf)
		{
			SingSongController._main.ResetValues();
			SingSongController._main.GoToSingmode();
		}
	}
}
