/*
 * Clicking this object's collider jumps the presentation to page currentScene through the control
 * on scriptControlGObj.
 */
using UnityEngine;

public class aboutMahabharataWheelControl : MonoBehaviour {
	public Animator _animator;
	public int currentScene;
	aboutMahabarataControl _mainControl;
	public GameObject scriptControlGObj;

	void Awake(){
		_mainControl = scriptControlGObj.GetComponent<aboutMahabarataControl> ();
	}

	void OnMouseDown(){
		_mainControl.pageSelection (currentScene);
	}
}
