/*
 * Unless exiting, a press plays the Bells animation and passes instrumentId to ChangeCowSound.
 */
using UnityEngine;

public class ButtonChangeInstrument : MonoBehaviour 
{
	public int instrumentId;

	void OnMouseDown()
	{
		if(!SingSongController._main.saveResumeAndExit)
		{
			GetComponent<Animator>().Play("Bells");
			SingSongController._main.ChangeCowSound(instrumentId);
		}
	}
}
