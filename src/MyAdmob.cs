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
		private int noAdsBalance;
		private string noAdsItemId;
		
		// Use this for initialization
		void Start () 
		{
			// AppearInicial reads the ad-removal balance each time, so a purchase made while this
			// component runs stops the ads.
			noAdsItemId = StoreInfo.Currencies[1].ItemId;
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
			noAdsBalance = StoreInventory.GetItemBalance(noAdsItemId);
			// Each interstitial can be shown only once, so a new one is requested right after
			// showing.
			if(interstitial.IsLoaded()  && noAdsBalance <= 0){
				interstitial.Show();
				RequestInterstitial();
			}
		}
    }
}
