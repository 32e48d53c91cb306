/*
 * Resets the hub's drag timer `activityHighlightedSince` whenever the pointer enters or leaves
 * this object's collider, so the drag-to-load countdown restarts for each activity.
 */
using UnityEngine;

public class ActivitySelectionInfo : MonoBehaviour {

	private ActivitySelectionAndPlay ActivitySelectionAndPlayScript;	
	public GameObject ActivitySelectionAndPlayGameObject;

	void Awake(){
		ActivitySelectionAndPlayScript = ActivitySelectionAndPlayGameObject.GetComponent<ActivitySelectionAndPlay>();
	}

	void OnEnable(){
		
		// The reference is fetched again on each enable.
		ActivitySelectionAndPlayScript = ActivitySelectionAndPlayGameObject.GetComponent<ActivitySelectionAndPlay>();
	}

	void OnMouseEnter()
	{
		
		ActivitySelectionAndPlayScript.activityHighlightedSince = 0;
	}

	void OnMouseExit()
	{
		ActivitySelectionAndPlayScript.activityHighlightedSince = 0;
	}
}
