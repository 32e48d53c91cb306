/*
 * Holds a transform along with a stored position, rotation, scale and sprite renderer.
 */
using UnityEngine;

public class ObjectReset : MonoBehaviour {
	public Transform thisObject;
	public Vector3 objectPosition;
	public Quaternion objectRotation;
	public Vector3 objectScale;
	public SpriteRenderer sprireR;
}
