/*
 * Loads the named scene when a mouse click on this object's collider is released.
 */
using UnityEngine;

public class OpenLevel3D : MonoBehaviour {

	public string sceneName;

	void OnMouseUp()
	{
		Application.LoadLevel(sceneName);
	}
}
