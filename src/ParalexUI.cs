/*
 * Shifts the object along its local x axis by value times factor.
 */
using UnityEngine;

public class ParalexUI : MonoBehaviour {

	public int factor;

	public void MoveElement(float value)
	{
		transform.Translate(Vector3.right*value*factor);
	}
}
