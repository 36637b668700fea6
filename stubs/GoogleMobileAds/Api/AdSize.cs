// A stand-in for the AdMob plugin, not the ad service itself: only the size that the game asks for.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();

        AdSize()
        {
        }
    }
}
