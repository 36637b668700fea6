using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface implemented by a Unity interstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates a Unity interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads a Unity ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines if the Interstitial is loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial on the current context.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destructs an ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
