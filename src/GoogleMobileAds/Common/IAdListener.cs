namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface implemented by a Unity ad listener.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// An IAd has loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// An IAd has failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// An overlay has been opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// An overlay is closing.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// An overlay has closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// An IAd has left the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
