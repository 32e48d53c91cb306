/*
 * Sets up the store once per run and tracks whether the full version is unlocked in
 * globals.FULL_VERSION_PACK_ENABLED. Start subscribes the store event handlers and initializes the
 * store only while globals.soomlaInitialised is false. Later instances skip both steps. The unlock
 * flag is set on init from the stored PlayerPrefs value or an owned balance. It is also set by a
 * completed purchase or by a restore the user requested. triggerPurchase first probes the network
 * and only then asks the store to buy.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;
using System;
using System.Collections.Generic;

public class inappInitializeAndVerify : MonoBehaviour
{
  public static inappHandler instance = null;
  public static List<VirtualCurrencyPack> virCurrPacks = new List<VirtualCurrencyPack>();
  public static List<VirtualGood> virGoods = new List<VirtualGood>();
  private float currentAmount;
  private	 bool restoreClicked ;
  private static Dictionary<string, int> dv;

  public void Start()
  {
	// Restores normal scaled time on every Start, even when initialization is skipped.
	Time.timeScale = 1f ;
	if (globals.soomlaInitialised) 
	{
			return;
	}
	StoreEvents.OnSoomlaStoreInitialized += onStoreInit;
	StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
	 StoreEvents.OnMarketPurchase +=  onMarketPurchase;
	StoreEvents.OnRestoreTransactionsFinished += onRestoreFinishedCallback;
	StoreEvents.OnMarketItemsRefreshFinished+= onItemRefreshFinishedCallback;
	
	// Handlers are attached before Initialize so that onStoreInit is in place when the init event
	// fires.
	SoomlaStore.Initialize(new inAppAssets());
	globals.soomlaInitialised = true ;
  }


  public void onStoreInit()
  {
	virCurrPacks = StoreInfo.CurrencyPacks;
	virGoods = StoreInfo.Goods;
	updateState ();
  }

  public void updateState()
  {
	foreach (PurchasableVirtualItem pvi in StoreInfo.PurchasableItems.Values) {
		PurchasableVirtualItem item = (PurchasableVirtualItem) pvi;
		switch(item.ItemId)
		{
		case "FULL_VERSION_PACK":
			// Either the stored string "true" or a positive balance unlocks the full version.
			// Otherwise the flag is cleared.
			if( PlayerPrefs.GetString("FullVersionEnaled","false") == "true" || (StoreInventory.GetItemBalance(item.ItemId)) > 0)
			{
				globals.FULL_VERSION_PACK_ENABLED = true ;
			}
			else
				globals.FULL_VERSION_PACK_ENABLED = false ;

			break ;
		}
	}
  }
	
   
  

  public void onPurchaseStarted(string test)
  {
  }

  public void onItemRefreshFinishedCallback(List<MarketItem> restoredItems)
  {
	foreach (MarketItem item in restoredItems) {
		Debug.Log (item.ProductId);
			}
  }

  public void onRestoreFinishedCallback(bool isRestored)
  {
		
		Debug.Log( "###   onRestoreFinishedCallback : " + isRestored );
	foreach (PurchasableVirtualItem pvi in StoreInfo.PurchasableItems.Values) {
		Debug.Log ("### " +  ((VirtualItem)pvi).ItemId + pvi.GetBalance ().ToString()) ;

		// Only a restore started through restorePurchases unlocks. Any item with a positive
		// balance then sets the flag and saves it.
		if(restoreClicked)
		{
		if (StoreInventory.GetItemBalance(((VirtualItem)pvi).ItemId) > 0) {
			globals.FULL_VERSION_PACK_ENABLED = true ;
			PlayerPrefs.SetString("FullVersionEnaled","true");
					}
		}

	}
  }

  public void onMarketPurchase (PurchasableVirtualItem obj,string payload,Dictionary<string,string> test)
  {

		Debug.Log( "check ############"+obj.ItemId + " payload " + payload );
		// A purchased item matching any store item unlocks the full version and saves the flag.
		foreach (PurchasableVirtualItem pvi in StoreInfo.PurchasableItems.Values) {
		if(obj.ItemId == ((VirtualItem)pvi).ItemId)
		{
		globals.FULL_VERSION_PACK_ENABLED = true ;
		PlayerPrefs.SetString("FullVersionEnaled","true");
		break ;
		}

		}

  }

  public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)
  {
  }

  public void restorePurchases()
  {
	restoreClicked = true ;
	try
	{
	SoomlaStore.RestoreTransactions();
	}
	catch(Exception ex)
	{
		Debug.Log("SOOMLA/UNITY " + ex.Message);
	}
	
  }

  public void triggerPurchase(string ItemId)
  {
	// When the full version is already unlocked, no purchase is started.
	if (globals.FULL_VERSION_PACK_ENABLED)
		return;
	// Cancels any pending check, so only the latest request can lead to a purchase.
	StopAllCoroutines ();
	StartCoroutine (checkInternet (ItemId));
  }

  IEnumerator checkInternet(string itemId)
  {
	string pl = itemId;
		WWW www = new WWW("https://www.google.co.in/?gws_rd=ssl") ;
		
		yield return www ;
		
		// When nothing was downloaded, the coroutine ends without buying or reporting anything.
		if(www.isDone && www.bytesDownloaded > 0)
		{
			foreach (PurchasableVirtualItem pvi in StoreInfo.PurchasableItems.Values) {
				if(pvi.ItemId == itemId)
				{
				Debug.Log ("#### inside purchase ");
				Debug.Log (string.Format("SOOMLA/UNITY Wants to buy: {0}", pvi.Name));
				try
				{
				// The second argument is the payload string passed to the store with the purchase.
				StoreInventory.BuyItem (pvi.ItemId , "#$%@#$%@"+((VirtualItem)pvi).ItemId);
				}
				catch(Exception ex)
				{
				Debug.Log("SOOMLA/UNITY " + ex.Message);
				}
				break ;
				}

			}
			yield break;
		}
  }

  public void purchaseCallback(string itemId , string purchaseToken , string payload , string orderId)
  {
	Debug.Log (" inside purchase callback  : ") ;
	Debug.Log (purchaseToken + "===" + payload + "===" + orderId  + " itemeId " + itemId) ;
  }

  public void loadHomeScene()
  {
	Application.LoadLevel ("Home");
  }

}
