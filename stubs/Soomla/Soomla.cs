// Stand-in for the Soomla store plug-in (billing). It answers unpaid: balances are 0, a purchase is
// started but never completed, and a restore finds nothing. Only a test's own call to
// StoreInventory.MarkBoughtForTest makes an item owned; a purchase or restore then reports it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla
{
	public static class SoomlaNamespace { }
}

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
	}

	public class VirtualItem
	{
		public string ItemId { get; private set; }
		public string Name { get; private set; }
		public VirtualItem(string name, string itemId) { Name = name; ItemId = itemId; }
	}

	public class PurchasableVirtualItem : VirtualItem
	{
		public PurchasableVirtualItem(string name, string itemId) : base(name, itemId) { }
		public int GetBalance() { return StoreInventory.GetItemBalance(ItemId); }
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string itemId) : base(name, itemId) { }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public VirtualCurrencyPack(string name, string itemId) : base(name, itemId) { }
	}

	public class MarketItem
	{
		public string ProductId;
	}

	public static class StoreEvents
	{
		public static event Action OnSoomlaStoreInitialized;
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<bool> OnRestoreTransactionsFinished;
		public static event Action<List<MarketItem>> OnMarketItemsRefreshFinished;
		internal static void Initialized() { if (OnSoomlaStoreInitialized != null) OnSoomlaStoreInitialized(); }
		internal static void PurchaseStarted(PurchasableVirtualItem i) { if (OnMarketPurchaseStarted != null) OnMarketPurchaseStarted(i); }
		internal static void Purchased(PurchasableVirtualItem i, string payload) { if (OnMarketPurchase != null) OnMarketPurchase(i, payload, new Dictionary<string, string>()); }
		internal static void Restored(bool ok) { if (OnRestoreTransactionsFinished != null) OnRestoreTransactionsFinished(ok); }
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
		public static List<VirtualGood> Goods = new List<VirtualGood>();
		public static Dictionary<string, PurchasableVirtualItem> PurchasableItems = new Dictionary<string, PurchasableVirtualItem>();
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets assets)
		{
			StoreInfo.Goods = assets.GetGoods().ToList();
			StoreInfo.CurrencyPacks = assets.GetCurrencyPacks().ToList();
			StoreInfo.PurchasableItems = StoreInfo.Goods.Cast<PurchasableVirtualItem>().Concat(StoreInfo.CurrencyPacks).ToDictionary(i => i.ItemId);
			Engine.Log("billing: initialised with " + string.Join(", ", StoreInfo.PurchasableItems.Keys));
			StoreEvents.Initialized();
		}

		/// Reports the finished restore; only items a test marked bought have a balance.
		public static void RestoreTransactions()
		{
			Engine.Log("billing: restore");
			StoreEvents.Restored(true);
		}
	}

	public static class StoreInventory
	{
		static Dictionary<string, int> balances = new Dictionary<string, int>();

		public static int GetItemBalance(string itemId) { int b; return balances.TryGetValue(itemId, out b) ? b : 0; }

		/// Starts the purchase; the store never completes it unless a test marked the item bought.
		public static void BuyItem(string itemId, string payload)
		{
			PurchasableVirtualItem item = StoreInfo.PurchasableItems[itemId];
			Engine.Log("billing: purchase of " + itemId + " started");
			StoreEvents.PurchaseStarted(item);
			if (GetItemBalance(itemId) > 0) StoreEvents.Purchased(item, payload);
			else Engine.Log("billing: purchase of " + itemId + " not completed");
		}

		/// For tests only: the item counts as bought from now on.
		public static void MarkBoughtForTest(string itemId) { balances[itemId] = 1; }
	}
}
