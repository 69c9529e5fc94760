// Does the engine's part: builds the scene, wakes and starts its behaviours, then clicks one button
// and runs one frame for each line typed.
using System;
using System.Linq;
using System.Reflection;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;

// The Store page starts hidden, so the first frame reports Main as the shown page;
// UIServer.ShowPage later flips pages only by matching these names.
GameObject mainPage = new GameObject ("Main");
GameObject storePage = new GameObject ("Store");
storePage.SetActive (false);
UIServer server = new UIServer { pages = new[] { mainPage, storePage } };
// There are seven power and button slots but five powersfield slots; each button is named "item"
// plus a power, and typed lines are matched against these names.
StoreControl control = new StoreControl {
	coins = new Text (), coins2 = new Text (), coins3 = new Text (), Store = storePage,
	powers = Enumerable.Range (0, 7).Select (i => new Text ()).ToArray (),
	powersfield = Enumerable.Range (0, 5).Select (i => new Text ()).ToArray (),
	buttonbuy = new[] { "itemtime", "itemmove", "itemswitc", "itemcut", "itemshake", "itemfinger", "itembomb" }.Select (n => new GameObject (n)).ToArray ()
};
TimeAux timeAux = new TimeAux { hide = new GameObject ("timehide"), timecont = new Text () };
MoveAux moveAux = new MoveAux { hide = new GameObject ("movehide"), movecont = new Text () };
MyAdmob admob = new MyAdmob ();
// Send walks this array, so every message reaches the behaviours in this order.
MonoBehaviour[] behaviours = { server, control, timeAux, moveAux, admob };

void Send (string message)
{
	foreach (MonoBehaviour behaviour in behaviours) {
		// Only private instance methods are looked up; the null-conditional call skips a behaviour
		// that lacks the message.
		behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (behaviour, null);
	}
}

void Frame ()
{
	Send ("Update");
	Send ("OnGUI");
	// A buy button is listed only while the Store page and that button are both active, the same
	// test used to refuse typed buys.
	Console.WriteLine ("page " + server.pages.FirstOrDefault (p => p.activeSelf)?.name + " | coins " + control.coins.text
		+ " | powers " + string.Join (" ", control.powers.Select (p => p.text))
		+ " | buttons " + string.Join (" ", control.buttonbuy.Where (b => storePage.activeSelf && b.activeSelf).Select (b => b.name))
		+ " | time " + timeAux.timecont.text + (timeAux.hide.activeSelf ? " shown" : " hidden")
		+ " | move " + moveAux.movecont.text + (moveAux.hide.activeSelf ? " shown" : " hidden"));
}

// Every behaviour gets Awake before any gets Start, so UIServer.main is set before any Start runs.
Send ("Awake");
Send ("Start");
Frame ();
string line;
while ((line = Console.ReadLine ()) != null) {
	string button = line.Trim ();
	// DeclaredOnly keeps inherited members such as ToString from counting as buttons; a line
	// "buy400" finds StoreControl.buy400.
	MethodInfo method = typeof (StoreControl).GetMethod (button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
	GameObject buy = control.buttonbuy.FirstOrDefault (b => b.name == button);
	if (button == "time") {
		timeAux.buyfor20moveorstore ();
	} else if (button == "move") {
		moveAux.buyfor20moveorstore ();
	} else if (button == "ad") {
		admob.AppearInicial ();
	} else if (button.StartsWith ("page ")) {
		// A line "page Store" passes "Store" to ShowPage.
		server.ShowPage (button.Substring (5));
	} else if (buy != null && !(storePage.activeSelf && buy.activeSelf)) {
		Console.WriteLine (button + ": not shown");
		continue;
	} else if (method != null) {
		method.Invoke (control, null);
	} else {
		Console.WriteLine (button + ": no such button");
		continue;
	}
	// Only an accepted line runs a frame.
	Frame ();
}
