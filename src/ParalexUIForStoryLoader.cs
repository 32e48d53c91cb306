/*
 * At start offsets x by (scroll x minus 1) times factor; scroll 0.5 with factor 200 moves it -100.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParalexUIForStoryLoader : MonoBehaviour {

	public ScrollRect _scroll;
	public int factor=200;

	// Use this for initialization
	void Start () {
		float x = _scroll.normalizedPosition.x;
		transform.Translate(Vector3.right*(x-1)*factor);
	}

}
