using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

namespace Soomla.Store.Example
{
    /// <summary>
    /// Soomla reads every currency, pack, good and category from this class when StoreControl
    /// passes it to SoomlaStore.Initialize.
    /// </summary>
    public class MuffinRushAssets : IStoreAssets
    {

		public const string MUFFIN_CURRENCY_ITEM_ID     = "currency_muffin";   //ITEM VIRTUAL CURRENCY 1
		/// <summary>
		/// Used as an ad-removal flag, not as spendable money: MyAdmob shows interstitials only
		/// while its balance is zero or less.
		/// </summary>
		public const string NO_PROPAGANDA_ITEM_ID     = "currency_propaganda";  //ITEM VIRTUAL CURRENCY 2
	
		//PRODUCT ID PURCHASE MARKET
		public const string COINS_400_PACK_PRODUCT_ID     = "400_moedas";
		/// <summary>
		/// Each pack's item id equals its market product id, and StoreControl buys packs by these
		/// literal strings, so a rename must change both places.
		/// </summary>
		public const string COINS_1200_PACK_PRODUCT_ID   	= "1200_moedas";
		public const string COINS_4000_PACK_PRODUCT_ID  = "4000_moedas";
		public const string COINS_10000_PACK_PRODUCT_ID  = "10000_moedas";
		public const string PROPAGANDA_PACK_PRODUCT_ID = "no_ads";
		public const string FRUITCAKE_ITEM_ID		= "fruit_cake";
		public const string PAVLOVA_ITEM_ID		= "pavlova";
		public const string CHOCLATECAKE_ITEM_ID		= "chocolate_cake";
		public const string CREAMCUP_ITEM_ID		= "cream_cup";
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_adsss";

        /** Virtual Currencies **/

		public static VirtualCurrency MUFFIN_CURRENCY = new VirtualCurrency(
			"Moedas",				// name
			"",								// description
			MUFFIN_CURRENCY_ITEM_ID			// item id
			);

		/// <summary>
		/// The pack below credits 400 of this currency, so any positive balance counts as "ads
		/// removed".
		/// </summary>
		public static VirtualCurrency NO_PROPAGANDA = new VirtualCurrency(
			"Propaganda",				// name
			"",								// description
			NO_PROPAGANDA_ITEM_ID			// item id
			);
		
		/** Virtual Currency Packs **/
		public static VirtualCurrencyPack PROPAGANDA_PACK = new VirtualCurrencyPack(
			"Remover propaganda",                    // name
			"Sem propaganda",				// description
			PROPAGANDA_PACK_PRODUCT_ID,		// item id
			400,							// number of currencies in the pack
			NO_PROPAGANDA_ITEM_ID,			// the currency associated with this pack
			new PurchaseWithMarket(PROPAGANDA_PACK_PRODUCT_ID, 0.99)
			);

		/// <summary>
		/// The count argument is what gets credited to the coin balance. For example, buying this
		/// pack for 1.99 gives 400 coins, which covers four 100-coin power-ups.
		/// </summary>
		public static VirtualCurrencyPack COINS_400_PACK = new VirtualCurrencyPack(
			"400 Moedas",                    // name
			"Você ganhará 400 moedas!",				// description
			COINS_400_PACK_PRODUCT_ID,		// item id
			400,							// number of currencies in the pack
			MUFFIN_CURRENCY_ITEM_ID,			// the currency associated with this pack
			new PurchaseWithMarket(COINS_400_PACK_PRODUCT_ID, 1.99)
			);
		public static VirtualCurrencyPack COINS_1200_PACK = new VirtualCurrencyPack(
			"1200 Moedas",                    // name
			"Você ganhará 1200 moedas!",				// description
			COINS_1200_PACK_PRODUCT_ID,		// item id
			1200,							// number of currencies in the pack
			MUFFIN_CURRENCY_ITEM_ID,			// the currency associated with this pack
			new PurchaseWithMarket(COINS_1200_PACK_PRODUCT_ID, 3.99)
			);
		public static VirtualCurrencyPack COINS_4000_PACK = new VirtualCurrencyPack(
			"4000 Moedas",                    // name
			"Você ganhará 4000 moedas!",				// description
			COINS_4000_PACK_PRODUCT_ID,		// item id
			4000,							// number of currencies in the pack
			MUFFIN_CURRENCY_ITEM_ID,			// the currency associated with this pack
			new PurchaseWithMarket(COINS_4000_PACK_PRODUCT_ID, 5.99)
			);
		public static VirtualCurrencyPack COINS_10000_PACK = new VirtualCurrencyPack(
			"10000 Moedas",                    // name
			"Você ganhará 10000 moedas!",				// description
			COINS_10000_PACK_PRODUCT_ID,		// item id
			10000,							// number of currencies in the pack
			MUFFIN_CURRENCY_ITEM_ID,			// the currency associated with this pack
			new PurchaseWithMarket(COINS_10000_PACK_PRODUCT_ID, 11.99)
			);

		// VIRTUAL GOOD
		public static VirtualGood FRUITCAKE_GOOD = new SingleUseVG(
			"Fruit Cake",                  
			"Customers buy a double portion on each purchase of this cake",
			FRUITCAKE_ITEM_ID,		
			new PurchaseWithVirtualItem(MUFFIN_CURRENCY_ITEM_ID, 225)
			);

		/// <summary>
		/// These goods are priced in coins, but StoreControl's power-up buttons deduct coins
		/// directly and never buy these goods.
		/// </summary>
		public static VirtualGood PAVLOVA_GOOD = new SingleUseVG(
			"Pavlova",                  
			"Gives customers a sugar rush and they call their friends",
			PAVLOVA_ITEM_ID,		
			new PurchaseWithVirtualItem(MUFFIN_CURRENCY_ITEM_ID, 175)
			);

		public static VirtualGood CHOCLATECAKE_GOOD = new SingleUseVG(
			"Chocolate Cake",                  
			"A classic cake to maximize customer satisfaction",
			CHOCLATECAKE_ITEM_ID,		
			new PurchaseWithVirtualItem(MUFFIN_CURRENCY_ITEM_ID, 250)
			);

		public static VirtualGood CREAMCUP_GOOD = new SingleUseVG(
			"Cream Cup",                  
			"Increase bakery reputation with this original pastry",
			CREAMCUP_ITEM_ID,		
			new PurchaseWithVirtualItem(MUFFIN_CURRENCY_ITEM_ID, 50)
			);

		// considered meta data (=not visible to the rest of the store,
		// only used for display on the user's "shelf"
		public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
			"General", new List<string>(new string[] { FRUITCAKE_ITEM_ID, PAVLOVA_ITEM_ID, CHOCLATECAKE_ITEM_ID, CREAMCUP_ITEM_ID })
			);

		/// <summary>
		/// A lifetime good is owned once and stays owned; it is paid through the market under
		/// NO_ADS_LIFETIME_PRODUCT_ID.
		/// </summary>
		public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
			"No Ads",                        // name
			"No More Ads!",						 // description
			"no_adssss",			    // item id
			new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 0.99)
			);

        public int GetVersion(){
        	return 0;
        }
       	
        // Currency
        public VirtualCurrency[] GetCurrencies(){    
            // Other scripts index StoreInfo.Currencies by position: 0 must stay the coin currency
            // and 1 the ad-removal flag.
            return new VirtualCurrency[] {MUFFIN_CURRENCY, NO_PROPAGANDA};
        }

        // Goods 
        public VirtualGood[] GetGoods(){
			return new VirtualGood[] { FRUITCAKE_GOOD, PAVLOVA_GOOD, CHOCLATECAKE_GOOD, CREAMCUP_GOOD, NO_ADS_LTVG};
        }

        // Money packs
        public VirtualCurrencyPack[] GetCurrencyPacks(){
            // Only packs listed here can be bought by item id through StoreInventory.BuyItem.
            return new VirtualCurrencyPack[] {COINS_400_PACK, COINS_1200_PACK, COINS_4000_PACK, COINS_10000_PACK, PROPAGANDA_PACK};
        }

        // Categories 
        public VirtualCategory[] GetCategories(){
            // Display grouping only; it holds the four cakes and leaves out the no-ads good.
            return new VirtualCategory[] {GENERAL_CATEGORY};
        }
    }
}
