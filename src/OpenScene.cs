/*
 * Loads the named scene one second after OpenLevel is called, using a coroutine on this component.
 */
using UnityEngine;
using System.Collections;

public class OpenScene : MonoBehaviour {

	public void OpenLevel(string sceneName){
		StartCoroutine(LoadScenesAfterPlayingSelectionAudio(sceneName));
	}

	IEnumerator LoadScenesAfterPlayingSelectionAudio(string sceneToLoad){
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(sceneToLoad);
	}
}
