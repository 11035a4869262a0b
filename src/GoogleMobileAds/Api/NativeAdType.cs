namespace GoogleMobileAds.Api
{
    /// <summary>Value used to indicate the type of native ad.</summary>
    public enum NativeAdType
    {
        /// <summary>Use a custom native ad template.</summary>
        CustomTemplate
    }
}
