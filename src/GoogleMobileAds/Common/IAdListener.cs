namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A listener that should forward ad callbacks on the main Unity thread.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Invoked when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Invoked when an ad failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Invoked when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Invoked when the ad is about to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Invoked when the ad is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Invoked when the user has left the app.
        /// </summary>
        void FireAdLeftApplication();
    }
}
