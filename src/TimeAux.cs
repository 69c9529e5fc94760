using UnityEngine;
using Soomla;
using Soomla.Store;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
	public class TimeAux : MonoBehaviour 
    {
		public GameObject hide;
        public Text timecont;
		private int time;
        // Use this for initialization
        void Start () 
        {
        }
		// para comprar power up
		public void buyfor20moveorstore()
		{
			string coinItemId = StoreInfo.Currencies[0].ItemId;
			int coinBalance = StoreInventory.GetItemBalance (coinItemId);
			// One unit of the time power-up costs 20 coins; with fewer coins the player is sent to
			// the Store page.
			if (coinBalance < 20) { // caso não haje moedas suficiente manda pra store
				global::UIServer.main.ShowPage("Store");
			} else {
				StoreInventory.TakeItem (StoreInfo.Currencies [0].ItemId, 20);
				// Uses the same "time" PlayerPrefs key as StoreControl, so both screens share one
				// count.
				PlayerPrefs.SetInt ("time", time += 1); 
			}
		}

		/// <summary>
		/// Reloads the count on every GUI event; the hide object is active only while at least one
		/// time power-up is left.
		/// </summary>
		void OnGUI()
		{
			// checa se ativa ou desativa botao
			time = PlayerPrefs.GetInt ("time");
			timecont.text = time.ToString();
			if (time == 0) {
				hide.SetActive (false);
			} else {
				hide.SetActive (true);
			}
		} 
    }
}
