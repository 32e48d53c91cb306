/*
 * Moves the object's x to the main camera's left or right screen edge once at start, then removes
 * this component.
 */
using UnityEngine;

public class Align3DScreen : MonoBehaviour {

	public AlignTypes align;

	public enum AlignTypes{
		LEFT = 0,
		RIGHT = 1,
	}

	void Start () {
		Camera cam = Camera.main;
		Vector3 pos = transform.position;

		if(align == AlignTypes.LEFT){
			pos.x = cam.ScreenToWorldPoint(new Vector3(0,0,0)).x;
		}
		else if(align == AlignTypes.RIGHT){
			pos.x = cam.ScreenToWorldPoint(new Vector3(cam.pixelWidth,0,0)).x;
		}

		transform.position = pos;
		Destroy(this);
	}
}
