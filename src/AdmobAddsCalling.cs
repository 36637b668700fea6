using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobAddsCalling : MonoBehaviour
{
    public static BannerView bannerView;

    // Awake runs before Splash's Start, which shows the banner.
    void Awake()
    {
        // A placeholder: the game's ad unit id is not part of this project.
        bannerView = new BannerView("ad-unit-id", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }
}
