namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Decides which purchases are valid and finishes the purchase flow for this app.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Occurs when the purchase flow is finished.
        /// Should finish the purchase flow regardless
        /// of success or failure of the purchase.
        /// </summary>
        /// <param name="result">The purchase result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Gets whether the purchase is valid.
        /// In order for the purchase to go to
        /// OnInAppPurchaseFinished, this must return <c>true</c>.
        /// </summary>
        /// <param name="sku">Product Id</param>
        /// <returns><c>true</c> or <c>false</c></returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public key used to verify Android purchase signatures.
        /// If AndroidPublicKey is null, no signature verification
        /// is performed.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
