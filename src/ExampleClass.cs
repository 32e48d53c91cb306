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
		// Outside play mode Start has not run, so rend is set only if the Inspector assigned it.
		if (rend == null) return;
		Vector3 position = rend.bounds.center;
		float radius = rend.bounds.extents.magnitude;
		
		Gizmos.color = Color.white;
		Gizmos.DrawWireSphere(position, radius);
	}
}
