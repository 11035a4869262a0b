namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface for Ad loader client.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when a custom native template ad is received.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Occurs when an ad loader fails to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Loads an ad with the specified ad request argument.
        /// </summary>
        /// <param name="request">AdRequest request.</param>
        void LoadAd(AdRequest request);
    }
}
