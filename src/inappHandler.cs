/*
 * Connects a Unity scene to the Soomla store: the first Start subscribes the store event handlers
 * and initializes the store once per run, guarded by a global flag. Store-initialized, purchase
 * and restore events all write one shared global full-version flag. Purchase and restore also save
 * it to PlayerPrefs, and the flag is shown by greying the buy image. A buy request first runs a
 * coroutine that checks network reachability, and only then asks the store inventory to buy the
 * matching item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;
using UnityEngine.UI;
public class inappHandler : MonoBehaviour
{
		public static inappHandler instance = null;
		private float currentAmount;
		public Image buyImage;
		
		public GameObject internetPopUp;
		public GameObject messageText;
		public static List<VirtualCurrencyPack> virCurrPacks= new List<VirtualCurrencyPack>();
		public static List<VirtualGood> virGoods= new List<VirtualGood>();
		bool restoreClicked;
		
		public void Start()
		{
				// Runs before the early return, so normal game time resumes on every Start, even
				// when the store is already initialized.
				Time.timeScale = 1;
				// Later instances return here, so they subscribe no handlers of their own.
				if(globals.soomlaInitialised) {
						return;
				}
				StoreEvents.OnSoomlaStoreInitialized += onStoreInit;		
				StoreEvents.OnMarketPurchaseStarted+=onMarketPurchaseStarted;
				StoreEvents.OnMarketPurchase+=onMarketPurchase;
				StoreEvents.OnRestoreTransactionsFinished+=onRestoreFinishedCallback;
				StoreEvents.OnMarketItemsRefreshFinished+=onItemRefreshFinishedCallback;
				// Handlers are attached before Initialize so that onStoreInit receives the
				// initialized event it raises.
				SoomlaStore.Initialize (new inAppAssets ());
				globals.soomlaInitialised=true;
				
		}
		void OnEnable()
		{
				if (globals.FULL_VERSION_PACK_ENABLED) {
						buyImage.color=Color.grey;
				}
				else{
						buyImage.color=Color.white;
				}
		}
		
		public void closePopUp(){
				internetPopUp.SetActive(false);
		}
		
		public void onStoreInit()
		{
				
				virCurrPacks=StoreInfo.CurrencyPacks;
				virGoods=StoreInfo.Goods;
				
				updateState();
		}
		public void updateState(){
				foreach (PurchasableVirtualItem vip in StoreInfo.PurchasableItems.Values) {
						switch(vip.ItemId){
						case "FULL_VERSION_PACK":
								// Either source unlocks the pack: a saved string equal to "true",
								// or a positive inventory balance. For example, a balance of 1
								// with nothing saved still enables it.
								if(PlayerPrefs.GetString("FullVersionEnaled","false")=="true" || StoreInventory.GetItemBalance (vip.ItemId)>0){
										globals.FULL_VERSION_PACK_ENABLED=true;
								}
								else{
										globals.FULL_VERSION_PACK_ENABLED=false;
								}
								break;
						}
						
				}
				if (globals.FULL_VERSION_PACK_ENABLED) {
						buyImage.color=Color.grey;
				}
				else{
						buyImage.color=Color.white;
				}
				
				
				
		}
		public void onPurchaseStarted(string test)
		{
				
		}
		public void onItemRefreshFinishedCallback(List<MarketItem> restoredItems)
		{
				foreach (MarketItem mi in restoredItems) {
						Debug.Log(mi.ProductId);
				}
		}
		public void onRestoreFinishedCallback(bool isRestored)
		{
				Debug.Log("###   onRestoreFinishedCallback : "+isRestored);
				foreach (PurchasableVirtualItem vip in StoreInfo.PurchasableItems.Values) {
						Debug.Log("### "+vip.ItemId+vip.GetBalance().ToString());
						// Balances only set the unlock during a restore started through
						// restorePurchases; otherwise they are just logged.
						if(restoreClicked){
								if( StoreInventory.GetItemBalance(vip.ItemId)>0)
								{
										globals.FULL_VERSION_PACK_ENABLED=true;
										PlayerPrefs.SetString ("FullVersionEnaled", "true");
										buyImage.color=Color.grey;
								}
						}
						
				}
				
				
		}
		public void onMarketPurchase(PurchasableVirtualItem obj, string payload, Dictionary<string, string> test)
		{
				
				Debug.Log("check ############"+obj.ItemId+" payload "+payload);
				foreach (PurchasableVirtualItem vip in StoreInfo.PurchasableItems.Values) {
						if(obj.ItemId==vip.ItemId){
								globals.FULL_VERSION_PACK_ENABLED=true;
								
								PlayerPrefs.SetString("FullVersionEnaled","true");
								buyImage.color=Color.grey;
								break;
						}
				}
		}
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)
		{
				
		}
		
		
		public void restorePurchases()
		{	
				
				// Read later by onRestoreFinishedCallback once the asynchronous restore reports
				// back.
				restoreClicked=true;
				try {
						SoomlaStore.RestoreTransactions();
				} catch (System.Exception e) {
				Debug.Log ("SOOMLA/UNITY " + e.Message);
				}
		}
		public void triggerPurchase(string ItemId)
		{	
				if (globals.FULL_VERSION_PACK_ENABLED) {
						return;
				}
				// Cancels any pending reachability check, so repeated taps lead to at most one buy
				// attempt.
				StopAllCoroutines ();
				StartCoroutine (checkInternet(ItemId));
		}
		IEnumerator checkInternet(string itemId)
		{
				messageText.SetActive (true);
				WWW www = new WWW("https://www.google.co.in/?gws_rd=ssl"); // or somehost which can be queried
				yield return www;
				messageText.SetActive(false);
				// Reachability counts as success only when the request finished with at least one
				// byte downloaded; otherwise the popup appears and no purchase starts.
				if (www.isDone && (www.bytesDownloaded > 0)) {
						internetPopUp.SetActive(false);
						foreach (PurchasableVirtualItem vip in StoreInfo.PurchasableItems.Values) {
								if(vip.ItemId==itemId){
										Debug.Log("#### inside purchase ");
										Debug.Log ("SOOMLA/UNITY Wants to buy: " + vip.Name);
										try {
												// The payload is a fixed prefix followed by the item
												// id; store exceptions are logged and not rethrown.
												StoreInventory.BuyItem (vip.ItemId, "#$%@#$%@" + vip.ItemId);
										} catch (System.Exception e) {
												Debug.Log ("SOOMLA/UNITY " + e.Message);
										}
										break;
								}

						}
				}
				else{
						internetPopUp.SetActive(true);
				}
		}

		public void  purchaseCallback(string itemId,string purchaseToken,string payload,string orderId)
	{
				Debug.Log(" inside purchase callback  : ");
				Debug.Log(purchaseToken+"==="+payload+"==="+orderId+" itemeId "+itemId);
	}
		public void  loadHomeScene(){
				Application.LoadLevel("Home");
		}
}
