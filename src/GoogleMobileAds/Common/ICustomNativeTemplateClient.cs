namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface containing methods for a custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Get the identifier of the custom native ad's template.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image bytes associated with the given key.
        /// </summary>
        /// <returns>The image for the key as a byte array.</returns>
        /// <param name="key">the name of the asset.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available custom ad asset names of the template.
        /// </summary>
        /// <returns>The templates available custom ad asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the resource value for the string associated with the given key.
        /// </summary>
        /// <returns>The value for the key.</returns>
        /// <param name="key">the key associated with an template available asset name.</param>
        string GetText(string key);

        /// <summary>
        /// Simulates a click when an image or text asset is tapped.
        /// </summary>
        /// <param name="assetName">The image or text asset identifier.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records that a custom native ad came into view.
        /// </summary>
        void RecordImpression();
    }
}
