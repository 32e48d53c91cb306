/*
 * Turns the main camera background green, waits three seconds, turns it red, then loads
 * thirdScene.
 */
using UnityEngine;
using System.Collections;

public class changeColor : MonoBehaviour {

  IEnumerator Start(){
    Camera.main.backgroundColor =Color.green;
		yield return new WaitForSeconds(3F);
    Camera.main.backgroundColor =Color.red;
    Application.LoadLevel("thirdScene");
	}

}
