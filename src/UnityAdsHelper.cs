/*
 * Shows a Unity Ads ad when one is ready, otherwise nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
    public static void ShowAd()
    {
        if (Advertisement.isReady())
        {
            Advertisement.Show();
        }
    }
}
