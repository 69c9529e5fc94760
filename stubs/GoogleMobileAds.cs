// Stand-in for the Google Mobile Ads plug-in, an ad service that can't be reached here: an ad loads
// at once with no network, and showing it prints one line naming the ad unit.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// An interstitial is shown once, then spent.
		public void Show ()
		{
			Console.WriteLine ("Interstitial ad shown: " + adUnitId);
			loaded = false;
		}
	}
}
