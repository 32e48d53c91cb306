/*
 * Shrinks this object uniformly to shrinkScale while the mouse pointer is over it, unless the
 * Common component's resumeExitScreen flag is set.
 */
using UnityEngine;

public class ObjectScalingEffectPuzzle : MonoBehaviour {

    private Common scriptCommon;
    public float defaultScale = 1f;
    public float shrinkScale = 0.95f;
    public GameObject scriptCommonGObj;
    
	void Awake () {
	    scriptCommon = scriptCommonGObj.GetComponent<Common>();
	}

    void OnMouseEnter()
    {
        if (!scriptCommon.resumeExitScreen)
        {
            gameObject.transform.localScale = new Vector3(shrinkScale, shrinkScale, shrinkScale);
        }
    }
    void OnMouseExit()
    {
        // Runs on exit whether or not the shrink happened, so the object always returns to
        // defaultScale.
        gameObject.transform.localScale = new Vector3(defaultScale, defaultScale, defaultScale);
    }
}
