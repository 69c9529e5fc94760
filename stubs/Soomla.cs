// Small working replacement for the Soomla store plug-in: the catalogue's currencies and packs, balances
// kept in memory by item id, and packs bought through the app store's billing, which is a stand-in too.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();
		VirtualCurrency[] GetCurrencies ();
		VirtualGood[] GetGoods ();
		VirtualCurrencyPack[] GetCurrencyPacks ();
		VirtualCategory[] GetCategories ();
	}

	public class VirtualItem
	{
		public string ItemId;

		public VirtualItem (string name, string description, string itemId)
		{
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency (string name, string description, string itemId) : base (name, description, itemId)
		{
		}
	}

	public class VirtualCurrencyPack : VirtualItem
	{
		internal int CurrencyAmount;
		internal string CurrencyItemId;
		internal PurchaseWithMarket Purchase;

		public VirtualCurrencyPack (string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchase) : base (name, description, itemId)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
			Purchase = purchase;
		}
	}

	public class VirtualGood : VirtualItem
	{
		public VirtualGood (string name, string description, string itemId) : base (name, description, itemId)
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG (string name, string description, string itemId, PurchaseWithVirtualItem purchase) : base (name, description, itemId)
		{
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchase) : base (name, description, itemId)
		{
		}
	}

	public class VirtualCategory
	{
		public VirtualCategory (string name, List<string> goodsItemIds)
		{
		}
	}

	public class PurchaseWithMarket
	{
		internal string ProductId;

		public PurchaseWithMarket (string productId, double price)
		{
			ProductId = productId;
		}
	}

	// Goods priced in another item are never bought by the scripts.
	public class PurchaseWithVirtualItem
	{
		public PurchaseWithVirtualItem (string targetItemId, int amount)
		{
		}
	}

	public static class SoomlaStore
	{
		public static void Initialize (IStoreAssets assets)
		{
			StoreInfo.Currencies = assets.GetCurrencies ();
			StoreInfo.CurrencyPacks = assets.GetCurrencyPacks ();
		}
	}

	public static class StoreInfo
	{
		public static VirtualCurrency[] Currencies;
		internal static VirtualCurrencyPack[] CurrencyPacks = new VirtualCurrencyPack[0];
	}

	public static class StoreInventory
	{
		static Dictionary<string, int> balances = new Dictionary<string, int> ();

		public static int GetItemBalance (string itemId)
		{
			int balance;
			return balances.TryGetValue (itemId, out balance) ? balance : 0;
		}

		public static void GiveItem (string itemId, int amount)
		{
			balances [itemId] = GetItemBalance (itemId) + amount;
		}

		public static void TakeItem (string itemId, int amount)
		{
			GiveItem (itemId, -amount);
		}

		// Only the catalogue's packs are sold; the pack's currency is credited once the market is paid.
		public static void BuyItem (string itemId)
		{
			VirtualCurrencyPack pack = Array.Find (StoreInfo.CurrencyPacks, p => p.ItemId == itemId);
			if (pack == null) {
				throw new ArgumentException ("No pack with item id " + itemId);
			}
			MarketBilling.Pay (pack.Purchase.ProductId);
			GiveItem (pack.CurrencyItemId, pack.CurrencyAmount);
		}
	}

	// Stand-in for the app store's billing: it answers unpaid unless a test's own call sets Paid.
	public static class MarketBilling
	{
		public static bool Paid;

		internal static void Pay (string productId)
		{
			if (!Paid) {
				throw new InvalidOperationException ("The purchase of " + productId + " was not paid");
			}
		}
	}
}
