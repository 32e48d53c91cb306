/*
 * Forwards mouse clicks on this object's collider to
 * StoryAnimatorController.DetectClickButtonPressed, passing this button.
 */
using UnityEngine;

public class StoryButton : MonoBehaviour {

	void OnMouseDown()
    {
        StoryAnimatorController.DetectClickButtonPressed(this);
    }
}
