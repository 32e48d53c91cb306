/*
 * A tap on the intro's particle marker advances IntroController to its next stage.
 */
using UnityEngine;

public class ParticleButton : MonoBehaviour {

	void OnMouseDown()
	{
		IntroController._main.NextStage();
	}
}
