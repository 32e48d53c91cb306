/*
 * Deactivates the configured object once, on the first frame the watched transform's parent is
 * named "WORLD"; the flag stops later checks.
 */
using UnityEngine;

public class deactivateGObjInStory : MonoBehaviour {

 public GameObject _thisSceneGObj;
 public Transform _thisSceneTrans;
 public bool disableGObjAtStart;
	void Update () {


 if( disableGObjAtStart == false )
 {
	if(_thisSceneTrans.parent != null && _thisSceneTrans.parent.name == "WORLD")
	{
	_thisSceneGObj.SetActive(false);
 	disableGObjAtStart = true;
	}
 }
	}
}
