// A stand-in for the Unity Ads service, not the service itself: an ad is always ready, and showing
// one counts it and prints one line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>The stand-in's own: how many ads it has shown.</summary>
        public static int ShownCount { get; private set; }

        public static bool isReady() => true;

        public static void Show()
        {
            ShownCount++;
            System.Console.WriteLine("(ad stand-in) an ad is shown");
        }
    }
}
