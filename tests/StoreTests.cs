using System.Reflection;
using Soomla.Store;
using Soomla.Store.Example;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: the tests of this one class never run in parallel.
public class StoreTests
{
	const string Coins = MuffinRushAssets.MUFFIN_CURRENCY_ITEM_ID;

	// Calls a private message as the engine does.
	static void Send (MonoBehaviour behaviour, string message)
	{
		behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (behaviour, null);
	}

	static void SetBalance (string itemId, int balance)
	{
		StoreInventory.GiveItem (itemId, balance - StoreInventory.GetItemBalance (itemId));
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
		Assert.Equal (200, StoreInventory.GetItemBalance (Coins));
	}
}
