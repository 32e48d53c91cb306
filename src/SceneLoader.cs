using UnityEngine;

public class SceneLoader : MonoBehaviour {

	public string nameOfSceneToLoad;

	// Update is called once per frame
	void Update () {
		// Checked every frame; the scene loads only once it is fully streamed.
		if(Application.GetStreamProgressForLevel(nameOfSceneToLoad) == 1f)
		{
			Application.LoadLevel(nameOfSceneToLoad);
		}
	}
}
