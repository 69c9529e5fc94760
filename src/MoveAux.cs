/*
 * Spends 20 of the first currency on one extra move saved in PlayerPrefs, or opens the Store page
 * when short; each GUI pass shows the saved count and toggles hide.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
	public class MoveAux: MonoBehaviour
	{
		public GameObject hide;
		public Text movecont;


		int move;
	
		void Start ()
		{
		}

		public void buyfor20moveorstore(){

			string coinItemId = StoreInfo.Currencies [0].ItemId;
			int coinBalance = StoreInventory.GetItemBalance (coinItemId);
			if (coinBalance < 20) {
				global::UIServer.main.ShowPage ("Store");
			} else {
				StoreInventory.TakeItem(StoreInfo.Currencies [0].ItemId, 20);
				// OnGUI reloads move from PlayerPrefs, so this increments the saved count, e.g. 2
				// becomes 3.
				PlayerPrefs.SetInt("move", move+=1);
			}


		}
		void OnGUI ()
		{

			
			move = PlayerPrefs.GetInt ("move");
			movecont.text = move.ToString ();
			if (move == 0) {
				hide.SetActive (false);

			} else {
				hide.SetActive (true);
			}
		
		}
		
	}
}
