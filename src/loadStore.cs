/*
 * Exposes a public method that loads the scene named storeScene.
 */
using UnityEngine;

public class loadStore : MonoBehaviour {
	

	public void loadStoreScene(){
		Application.LoadLevel ("storeScene");
	}
}
