// A stand-in for the AdMob plugin, not the ad service itself: a request carries nothing.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
