/*
 * Shrinks the object to shrinkScale on all axes while the mouse is over its collider and restores
 * defaultScale on exit.
 */
using UnityEngine;
using Lean;

public class ObjectScalingEffect : MonoBehaviour {
	public float defaultScale  = 1;
	public float shrinkScale = 0.95f;

	void OnMouseEnter()
	{
		gameObject.transform.localScale = new Vector3 (shrinkScale, shrinkScale, shrinkScale);
	}
	
	void OnMouseExit()
	{
		gameObject.transform.localScale = new Vector3 (defaultScale, defaultScale, defaultScale);
	}

}
