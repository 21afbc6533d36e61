namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A finished purchase; FinishPurchase must be called to close the purchase flow.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finish the in-app purchase flow.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product id of the purchased product.
        /// </summary>
        /// <value>The productId.</value>
        string ProductId { get; }
    }
}
