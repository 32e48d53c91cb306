/*
 * Each frame, hides this object's GAF object and its renderer while the watched sprite's name
 * equals this GameObject's name, and shows them otherwise.
 */
using UnityEngine;
using GAF.Objects;
public class deactivateAssignedObject : MonoBehaviour {
	public SpriteRenderer sprireR;
	private GAFSceneController _clip;
	private GAF.Objects.GAFObject _object ;
	// Use this for initialization
	void Start () {
		_object = this.gameObject.GetComponent<GAF.Objects.GAFObject>() ;
	}
	
	// Update is called once per frame
	void Update () {
		_object = this.gameObject.GetComponent<GAF.Objects.GAFObject>() ;

		// A null sprite counts as no match, so the object is shown.
		if (sprireR.sprite != null && sprireR.sprite.name == this.gameObject.name) {
			_object.serializedProperties.visible = false;
			
			_object.cachedRenderer.enabled = false;
		} else {
			_object.serializedProperties.visible = true;
			
			_object.cachedRenderer.enabled = true;
		}
	}
}
