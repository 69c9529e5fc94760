using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-ins hold static state: the tests of this one class never run in parallel.
public class StoreTests
{
	const string Coins = MuffinRushAssets.MUFFIN_CURRENCY_ITEM_ID;
	const string NoAds = MuffinRushAssets.NO_PROPAGANDA_ITEM_ID;
	static readonly string[] Powers = { "time", "move", "switc", "cut", "shake", "finger", "bomb" };

	// Calls a private message as the engine does.
	static void Send (MonoBehaviour behaviour, string message)
	{
		behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (behaviour, null);
	}

	static void SetBalance (string itemId, int balance)
	{
		// Gives the difference, so a balance of 30 set to 20 receives -10 and ends at exactly 20.
		StoreInventory.GiveItem (itemId, balance - StoreInventory.GetItemBalance (itemId));
	}

	static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			// The real console is restored even when the action throws.
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	static void Paid (Action action)
	{
		MarketBilling.Paid = true;
		try {
			action ();
		} finally {
			// Billing goes back to unpaid even if the action or an assertion in it throws.
			MarketBilling.Paid = false;
		}
	}

	static StoreControl StartStore (int coins, bool storeShown)
	{
		StoreControl control = new StoreControl {
			coins = new Text (), coins2 = new Text (), coins3 = new Text (), Store = new GameObject ("Store"),
			powers = Powers.Select (p => new Text ()).ToArray (), powersfield = Powers.Skip (2).Select (p => new Text ()).ToArray (),
			buttonbuy = Powers.Select (p => new GameObject (p)).ToArray ()
		};
		control.Store.SetActive (storeShown);
		PlayerPrefs.SetInt ("auxcoins", 1);
		Send (control, "Start");
		// The balance is set after Start, so coins Start may credit do not change the starting
		// amount.
		SetBalance (Coins, coins);
		return control;
	}

	static MyAdmob StartAds ()
	{
		MyAdmob admob = new MyAdmob ();
		Send (admob, "Start");
		return admob;
	}

	[Fact]
	public void StartGivesWelcomeCoinsOnce ()
	{
		PlayerPrefs.SetInt ("auxcoins", 0);
		SetBalance (Coins, 0);
		StoreControl control = new StoreControl ();
		Send (control, "Start");
		Assert.Equal (200, StoreInventory.GetItemBalance (Coins));
		Send (control, "Start");
		// A second Start must not credit the welcome coins again.
		Assert.Equal (200, StoreInventory.GetItemBalance (Coins));
	}

	[Fact]
	public void StoreScreenShowsBalanceCountsAndAffordableButtons ()
	{
		for (int i = 0; i < Powers.Length; i++) {
			// Counts run 1 to 7 in Powers order.
			PlayerPrefs.SetInt (Powers [i], i + 1);
		}
		StoreControl control = StartStore (150, true);
		Send (control, "Update");
		Assert.Equal (new[] { "150", "150", "150" }, new[] { control.coins.text, control.coins2.text, control.coins3.text });
		// powersfield is expected to show the counts from the third power on.
		Assert.Equal ("3 4 5 6 7", string.Join (" ", control.powersfield.Select (t => t.text)));
		Assert.Equal ("1 2 3 4 5 6 7", string.Join (" ", control.powers.Select (t => t.text)));
		// Against the costs listed in the power-up test, 150 coins afford 100, 100, 120 and 150
		// but not 170, 190 or 200.
		Assert.Equal (new[] { true, true, true, true, false, false, false }, control.buttonbuy.Select (b => b.activeSelf));

		control.Store.SetActive (false);
		PlayerPrefs.SetInt ("time", 9);
		SetBalance (Coins, 0);
		// With the Store hidden, the coin text is still expected to refresh while the power count
		// and button keep their old values.
		Send (control, "Update");
		Assert.Equal ("0", control.coins.text);
		Assert.Equal ("1", control.powers [0].text);
		Assert.True (control.buttonbuy [0].activeSelf);
	}

	[Fact]
	public void CoinPacksCreditOnlyWhenPaid ()
	{
		StoreControl control = StartStore (0, false);
		// Unpaid, the purchase is expected to print a line with that prefix and credit nothing.
		Assert.StartsWith ("SOOMLA/UNITY ", Printed (control.buy400));
		Assert.Equal (0, StoreInventory.GetItemBalance (Coins));
		Paid (() => {
			control.buy400 ();
			Assert.Equal (400, StoreInventory.GetItemBalance (Coins));
			control.buy1200 ();
			Assert.Equal (1600, StoreInventory.GetItemBalance (Coins));
			control.buy4000 ();
			Assert.Equal (5600, StoreInventory.GetItemBalance (Coins));
			control.buy10000 ();
			// 400, then 1,200, 4,000 and 10,000 more give running totals of 1,600, 5,600 and
			// 15,600.
			Assert.Equal (15600, StoreInventory.GetItemBalance (Coins));
		});
	}

	[Fact]
	public void NoAdsStopsInterstitials ()
	{
		StoreControl control = StartStore (0, false);
		SetBalance (NoAds, 0);
		MyAdmob before = StartAds ();
		Paid (control.noads);
		Assert.Equal (400, StoreInventory.GetItemBalance (StoreInfo.Currencies [1].ItemId));
		MyAdmob after = StartAds ();
		// The ad started before the purchase is also expected to stay silent, so the check must
		// happen when the ad is asked to appear.
		Assert.Equal ("", Printed (before.AppearInicial));
		Assert.Equal ("", Printed (after.AppearInicial));
	}

	[Fact]
	public void PowerUpsTakeTheirCostAndAddTheirAmount ()
	{
		int[] costs = { 100, 100, 120, 150, 170, 190, 200 };
		int[] amounts = { 5, 5, 7, 10, 5, 5, 4 };
		// 1,030 is the sum of all seven costs, just enough for one of each.
		StoreControl control = StartStore (1030, true);
		for (int i = 0; i < Powers.Length; i++) {
			// Each count is reset to 1 before its buy, so the expected count is 1 plus that item's
			// amount.
			PlayerPrefs.SetInt (Powers [i], 1);
			Send (control, "Update");
			int coins = StoreInventory.GetItemBalance (Coins);
			typeof (StoreControl).GetMethod ("item" + Powers [i]).Invoke (control, null);
			Assert.Equal (coins - costs [i], StoreInventory.GetItemBalance (Coins));
			Assert.Equal (1 + amounts [i], PlayerPrefs.GetInt (Powers [i]));
		}
	}

	// Buys one unit for 20 coins, then with 19 coins opens the Store page instead.
	static void QuickBuy (MonoBehaviour aux, Action buy, string key, Func<string> count, GameObject hide)
	{
		GameObject main = new GameObject ("Main"), store = new GameObject ("Store");
		store.SetActive (false);
		// Awake sets UIServer.main to this server, whose pages the aux is expected to switch.
		Send (new UIServer { pages = new[] { main, store } }, "Awake");
		StartStore (20, false);
		PlayerPrefs.SetInt (key, 0);
		Send (aux, "OnGUI");
		Assert.False (hide.activeSelf);
		buy ();
		Send (aux, "OnGUI");
		Assert.Equal (0, StoreInventory.GetItemBalance (Coins));
		Assert.Equal ("1", count ());
		Assert.True (hide.activeSelf);
		// 19 coins are one short of the 20 cost, so the count must stay at 1 and the Store page
		// must open.
		SetBalance (Coins, 19);
		buy ();
		Assert.Equal (19, StoreInventory.GetItemBalance (Coins));
		Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.True (store.activeSelf);
		Assert.False (main.activeSelf);
	}

	[Fact]
	public void QuickTimeBuysOrOpensStore ()
	{
		TimeAux aux = new TimeAux { hide = new GameObject ("hide"), timecont = new Text () };
		QuickBuy (aux, aux.buyfor20moveorstore, "time", () => aux.timecont.text, aux.hide);
	}

	[Fact]
	public void QuickMoveBuysOrOpensStore ()
	{
		MoveAux aux = new MoveAux { hide = new GameObject ("hide"), movecont = new Text () };
		QuickBuy (aux, aux.buyfor20moveorstore, "move", () => aux.movecont.text, aux.hide);
	}

	[Fact]
	public void InterstitialIsShownAndTheNextRequested ()
	{
		StartStore (0, false);
		SetBalance (NoAds, 0);
		MyAdmob admob = StartAds ();
		string printed = Printed (() => {
			admob.AppearInicial ();
			admob.AppearInicial ();
		});
		// The stub's Show spends the ad, so a second printed line means a new ad was loaded after
		// the first was shown.
		Assert.Equal (2, printed.Split ('\n').Count (l => l.Contains ("ca-app-pub-")));
	}
}
