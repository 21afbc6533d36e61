// Stand-in for the ad service (not the plugin's platform client): no network and no real ads.
// A loaded interstitial is "shown" by a line on the console.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class StandInInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;
		int shown;
		IInAppPurchaseListener purchaseListener;
		string publicKey;

		public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void ShowInterstitial()
		{
			if (!loaded) return;
			shown++;
			loaded = false;
			Debug.Log("Interstitial ad shown (" + adUnitId + ", " + shown + " so far)");
		}

		public void DestroyInterstitial() { loaded = false; }

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
		{
			purchaseListener = listener;
			publicKey = androidPublicKey;
		}
	}
}
