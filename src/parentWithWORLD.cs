using UnityEngine;

public class parentWithWORLD : MonoBehaviour {
public Transform _this;
	// Use this for initialization
	void Awake () {
		// WORLD must already exist when this awakens, or Find returns null and this line throws.
		_this.parent = GameObject.Find("WORLD").GetComponent<Transform>();
	}
}
