/*
 * Each frame, moves the object to where the mouse ray hits the collider named "ground", at a fixed
 * height of 5.
 */
using UnityEngine;

public class ReticleMovement : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	RaycastHit[] hits = Physics.RaycastAll(ray);
		
		foreach (RaycastHit hit in hits) {
			
			if (hit.collider.name == "ground") {
				// With several hits on "ground", the last one in the array decides the position.
				transform.position = new Vector3(hit.point.x, 5, hit.point.z);
			}
		}
	}
}
