// A stand-in for the AdMob plugin, not the ad service itself: the banner loads nothing and keeps
// whether it is shown.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        /// <summary>The stand-in's own: whether Show() has been called.</summary>
        public bool IsShown { get; private set; }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show() => IsShown = true;
    }
}
