using UnityEngine;
using UnityEngine.UI;

/// "storeScene": the store with its buy image, internet pop-up and checking message; its buttons are
/// uGUI (`send Store triggerPurchase FULL_VERSION_PACK`, `restorePurchases`, `closePopUp`, `loadHomeScene`).
public static class StoreScene
{
	public static void Build()
	{
		Make.Camera();
		GameObject store = Make.Obj("Store");
		inappHandler handler = store.AddComponent<inappHandler>();
		handler.buyImage = Make.Obj("BuyImage").AddComponent<Image>();
		handler.internetPopUp = Make.Obj("InternetPopUp");
		handler.internetPopUp.SetActive(false);
		handler.messageText = Make.Obj("CheckingMessage");
		handler.messageText.SetActive(false);
	}
}
