namespace GoogleMobileAds.Api
{
    /// <summary>Value used to indicate a user's gender.</summary>
    public enum Gender
    {
        /// <summary>Use the unknown gender value.</summary>
        Unknown,

        /// <summary>Use the male gender value.</summary>
        Male,

        /// <summary>Use the female gender value.</summary>
        Female
    }
}
