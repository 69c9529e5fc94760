/*
 * Runs the in-game shop screen. Start registers the store catalog and, on first run only, gives a
 * 200-coin gift. The public handlers buy coin packs through the market or spend coins on power-up
 * units. Power-up counts live in PlayerPrefs: Update reloads them into the fields every frame, and
 * the item handlers add to those fields and write them back. Update also refreshes the coin labels
 * and, while the store is open, shows each buy button only when the balance covers its price.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using Soomla;
using Soomla.Store;

namespace Soomla.Store.Example
{
    public class StoreControl : MonoBehaviour
    {

    	public Text[] powers;
		public Text coins;
		public Text coins2;
		public Text coins3;
		private string coinItemId;
		public GameObject[] buttonbuy;
		public Text[] powersfield;
		
		//Metodo de comprar power ups unicos 
		private int time;
    	private int move;
    	private int switc;
    	private int cut;
    	private int shake;
    	private int finger;
    	private int bomb;
		public GameObject Store;

        // Use this for initialization
        void Start () 
        {
			// StoreInfo.Currencies comes from the catalog registered here, so index 0 is the
			// muffin coin currency, which GetCurrencies lists first.
			SoomlaStore.Initialize(new MuffinRushAssets());
			//  COLOCA 200 MOEDAS 
			if (PlayerPrefs.GetInt("auxcoins") == 0) {
				// GetInt returns 0 for a missing key, so the gift is given once and the flag set
				// to 1 blocks it afterwards.
				StoreInventory.GiveItem(StoreInfo.Currencies[0].ItemId, 200);
				PlayerPrefs.SetInt ("auxcoins", 1);
			}
        }
		//REMOVE PUBLICIDADE
		public void noads()
		{
			try {
				// The "no_ads" pack grants 400 units of the second currency, and MyAdmob shows ads
				// only while that balance is 0 or less.
				StoreInventory.BuyItem("no_ads");
			}catch (System.Exception e){ 
				// A failed purchase is only logged, so the button shows no visible reaction.
				Debug.Log("SOOMLA/UNITY " + e.Message);
			}
		} 

		//COMPRA MOEDAS EM ESCALA

		public void buy400(){
			try {
				StoreInventory.BuyItem("400_moedas");
			}
			catch (System.Exception e){ 
				Debug.Log("SOOMLA/UNITY " + e.Message);
			}
		}

		public void buy1200(){
			try {
				StoreInventory.BuyItem("1200_moedas");
			}
			catch (System.Exception e){ 
				Debug.Log("SOOMLA/UNITY " + e.Message);
			}
		}

		public void buy4000(){
			try {
				StoreInventory.BuyItem("4000_moedas");
			}
			catch (System.Exception e){ 
				Debug.Log("SOOMLA/UNITY " + e.Message);
			}
		}

		public void buy10000(){
			try {
				StoreInventory.BuyItem("10000_moedas");
			}
			catch (System.Exception e){ 
				Debug.Log("SOOMLA/UNITY " + e.Message);
			}
		}

		// compra de unidades de power ups
    
		public void itemtime(){
			// The balance is not checked here; the button's visibility in Update stands in for
			// that check. Prices and units are time 100/5, move 100/5, switc 120/7, cut 150/10,
			// shake 170/5, finger 190/5 and bomb 200/4.
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 100);
			// The field was last loaded from PlayerPrefs in Update, so a stored 10 becomes 15 and
			// is saved back.
			PlayerPrefs.SetInt ("time", time += 5); 
		}
		public void itemmove(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 100);
			PlayerPrefs.SetInt ("move", move += 5); 
		}
		public void itemswitc(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 120);
			PlayerPrefs.SetInt ("switc", switc += 7); 
		}
		public void itemcut(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 150);
			PlayerPrefs.SetInt ("cut", cut += 10); 
		}
		public void itemshake(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 170);
			PlayerPrefs.SetInt ("shake", shake += 5); 
		}
		public void itemfinger(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 190);
			PlayerPrefs.SetInt ("finger", finger += 5); 
		}
		public void itembomb(){
			StoreInventory.TakeItem(StoreInfo.Currencies[0].ItemId, 200);
			PlayerPrefs.SetInt ("bomb", bomb += 4); 
		}

        // Update is called once per frame
        void Update () 
        {
        	// pegar power ups do armazenamento
			time = PlayerPrefs.GetInt ("time");
			move = PlayerPrefs.GetInt ("move");
			switc = PlayerPrefs.GetInt ("switc");
			cut = PlayerPrefs.GetInt ("cut");
			shake = PlayerPrefs.GetInt ("shake");
			finger = PlayerPrefs.GetInt ("finger");
			bomb = PlayerPrefs.GetInt ("bomb");
			// powersfield has five labels and leaves out time and move. powers has seven, in the
			// order time, move, switc, cut, shake, finger, bomb.
			powersfield [0].text = switc.ToString ();
			powersfield [1].text = cut.ToString ();
			powersfield [2].text = shake.ToString ();
			powersfield [3].text = finger.ToString ();
			powersfield [4].text = bomb.ToString ();
        	// pegar valores do sistema de armazenamento
			coinItemId = StoreInfo.Currencies[0].ItemId;
			// One balance read per frame feeds all three labels and every button threshold below.
			int coinBalance = StoreInventory.GetItemBalance(coinItemId);
			coins3.text = coinBalance.ToString();// main page
			coins.text = coinBalance.ToString();
			coins2.text = coinBalance.ToString(); // store page
			// While the store is inactive, the power labels and buttons keep their last state.
			if (Store.activeSelf) { // se ativa a store
				//passa os valores dos power-ups
				powers[0].text = time.ToString();
				powers[1].text = move.ToString();
				powers[2].text = switc.ToString();
				powers[3].text = cut.ToString();
				powers[4].text = shake.ToString();
				powers[5].text = finger.ToString();
				powers[6].text = bomb.ToString();
				// se moedas temos que liberar nn ou blockear butoes na store
				if (coinBalance >= 100) {
					buttonbuy[0].SetActive(true);
					buttonbuy[1].SetActive(true);
				} else {
					buttonbuy[0].SetActive(false);
					buttonbuy[1].SetActive(false);
				}
				if (coinBalance >= 120) {
					buttonbuy[2].SetActive(true);
				} else {
					buttonbuy[2].SetActive(false);
				}
				if (coinBalance >= 150) {
					buttonbuy[3].SetActive(true);
				} else {
					buttonbuy[3].SetActive(false);
				}
				if (coinBalance >= 170) {
					buttonbuy[4].SetActive(true);
				} else {
					buttonbuy[4].SetActive(false);
				}
				if (coinBalance >= 190) {
					buttonbuy[5].SetActive(true);
				} else {
					buttonbuy[5].SetActive(false);
				}
				if (coinBalance >= 200) {
					buttonbuy[6].SetActive(true);
				} else {
					buttonbuy[6].SetActive(false);
				}
			}
        }
    }
}
