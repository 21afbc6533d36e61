using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A design for the platform specific interstitial client.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Call this before LoadAd, and load the ad before checking IsLoaded or showing it.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        /// <summary>
        /// Passing a null key means purchase signatures are not checked, as described for
        /// AndroidPublicKey.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                    string androidPublicKey);
    }

    /// <summary>
    /// A listener that should forward in-apps messages back to Unity.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Occurs when the purchase flow is finished.
        /// </summary>
        /// <param name="result">The purchase result.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Gets whether the purchase is valid.
        /// </summary>
        /// <param name="sku">Product Id</param>
        /// <returns><c>true</c> or <c>false</c></returns>
        bool FireIsValidPurchase(string sku);
    }
}
