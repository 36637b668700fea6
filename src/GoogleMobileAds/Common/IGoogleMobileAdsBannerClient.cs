using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface implemented by a Unity banner client.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create a Unity banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a Unity ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the Banner.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destructs an ad.
        /// </summary>
        void DestroyBannerView();
    }
}
