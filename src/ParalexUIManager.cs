/*
 * Collects every ParalexUI in the scene at start; each GetScrollMovement call passes them the
 * horizontal scroll change since the previous call, e.g. 0.2 to 0.5 sends 0.3.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParalexUIManager : MonoBehaviour 
{

	public ParalexUI[] paralexElements;
	public ScrollRect _scroll;
	public float lastScrollValue;
	// Use this for initialization
	void Start () {
		paralexElements = FindObjectsOfType<ParalexUI>();
	}

	public void GetScrollMovement()
	{
		float scrollAmount = _scroll.normalizedPosition.x;
		foreach(ParalexUI scrollElement in paralexElements)
		{
			scrollElement.MoveElement(scrollAmount-lastScrollValue);
		}
		lastScrollValue = scrollAmount;
	}
}
