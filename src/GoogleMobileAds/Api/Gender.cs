namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ユーザーの性別識別子です。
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
