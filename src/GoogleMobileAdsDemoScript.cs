using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The game's ad controller: keeps one interstitial loaded and shows it when a script asks.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public string interstitialAdUnitId;
	IGoogleMobileAdsInterstitialClient interstitial;
	private static GoogleMobileAdsDemoScript instance;

	public static GoogleMobileAdsDemoScript Instance {get{return instance;}}

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
		interstitial = new StandInInterstitialClient();
		interstitial.CreateInterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
			interstitial.LoadAd(new AdRequest());
		}
		else
		{
			Debug.Log("Interstitial ad is not ready yet");
		}
	}
}
