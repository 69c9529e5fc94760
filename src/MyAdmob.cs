using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;

namespace Soomla.Store.Example
{
	public class MyAdmob : MonoBehaviour 
    {
		private InterstitialAd interstitial;
		private int pegarmoney2;
		private string cItemId2;
		
		// Use this for initialization
		void Start () 
		{
			// The ad-removal balance is read here and again in AppearInicial, so a purchase made
			// while this component runs stops the ads.
			cItemId2 = StoreInfo.Currencies[1].ItemId;
			pegarmoney2 = StoreInventory.GetItemBalance(cItemId2);
			RequestInterstitial();
		}

		// Update is called once per frame
		void Update () 
		{
		}
	    
		// Loads a new interstitial ad.
		private void RequestInterstitial()
		{
			string AdmobID = "ca-app-pub-0000000000000000/0000000000";
			interstitial = new InterstitialAd(AdmobID);
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
		}

		//EXIBE PUBLICIDEADE 
		public void AppearInicial()
		{
			pegarmoney2 = StoreInventory.GetItemBalance(cItemId2);
			// Each interstitial can be shown only once, so a new one is requested right after
			// showing.
			if(interstitial.IsLoaded()  && pegarmoney2 <= 0){
				interstitial.Show();
				RequestInterstitial();
			}
		}
    }
}
