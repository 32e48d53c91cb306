/*
 * Gives a button the hover shrink of ObjectScalingEffect, but reads the ColouringLatest on
 * gObjColouringLatest: nothing shrinks while its overlay is open, and the fill and paint buttons
 * react only when a press would switch mode.
 */
using UnityEngine;
using Lean;

public class ObjectScalingEffectClrLatest : MonoBehaviour {

	ColouringLatest scriptColouringLatest;
	public GameObject gObjColouringLatest;

	public float defaultScale  = 1;
	public float shrinkScale = 0.95f;

	public bool colorFillObject;
	public bool colorPaintOption;

	/// <summary>
	/// gObjColouringLatest must carry a ColouringLatest, since both mouse handlers read it.
	/// </summary>
	void Awake(){
		scriptColouringLatest = gObjColouringLatest.GetComponent<ColouringLatest> ();
	}

	void OnMouseEnter()
	{
		if (!scriptColouringLatest.saveResumeAndExit) {
			if(colorFillObject){
				if(!scriptColouringLatest.colorFill){
					gameObject.transform.localScale = new Vector3 (shrinkScale, shrinkScale, shrinkScale);
				}
			}else if(colorPaintOption){
				if(scriptColouringLatest.colorFill){
					gameObject.transform.localScale = new Vector3 (shrinkScale, shrinkScale, shrinkScale);
				}
			}else{
				gameObject.transform.localScale = new Vector3 (shrinkScale, shrinkScale, shrinkScale);
			}
		}
	}
	
	/// <summary>
	/// Exit skips the overlay check, so a button shrunk before the overlay opened can still return
	/// to defaultScale.
	/// </summary>
	void OnMouseExit()
	{
		if(colorFillObject){
			if(!scriptColouringLatest.colorFill){
				gameObject.transform.localScale = new Vector3 (defaultScale, defaultScale, defaultScale);
			}
		}else if(colorPaintOption){
			if(scriptColouringLatest.colorFill){
				gameObject.transform.localScale = new Vector3 (defaultScale, defaultScale, defaultScale);
			}
		}else{
			gameObject.transform.localScale = new Vector3 (defaultScale, defaultScale, defaultScale);
		}
	}
	
}
