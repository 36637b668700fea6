namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The user's gender identifier.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is value 0, the default of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
