using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for native ad objects contaning only custom assets. These native ad objects will not
    /// contain the Google template associated with a native ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the template id associated with this ad.
        /// </summary>
        /// <returns>The template id.</returns>
        string GetTemplateId();

        /// <summary>
        /// Returns a image asset as a byte array.
        /// </summary>
        /// <returns>The image asset.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of the available assets.
        /// </summary>
        /// <returns>The available assets.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text associated with the given key.
        /// </summary>
        /// <returns>The text associated with the given key.</returns>
        /// <param name="key">Asset Key.</param>
        string GetText(string key);

        /// <summary>
        /// Simulates a click on the image associated with the given asset name.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression with the AdMob backend.
        /// </summary>
        void RecordImpression();
    }
}
