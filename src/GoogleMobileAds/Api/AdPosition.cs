namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The possible positions of a BannerView object.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is value 0, the default of an unset AdPosition.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
