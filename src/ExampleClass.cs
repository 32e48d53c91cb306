// Example
using UnityEngine;

public class ExampleClass : MonoBehaviour {

	public Renderer rend;

	void Start() 
	{
		rend = GetComponent<Renderer>();
	}

	/// <summary>
	/// Draws a wire sphere around the renderer bounds while the object is selected.
	/// </summary>
	void OnDrawGizmosSelected () {
		Vector3 position = rend.bounds.center;
		float radius = rend.bounds.extents.magnitude;
		
		Gizmos.color = Color.white;
		Gizmos.DrawWireSphere(position, radius);
	}
}
