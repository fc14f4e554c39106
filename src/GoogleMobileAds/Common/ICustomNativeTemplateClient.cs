using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are addressed by name strings. Images come back as raw bytes, and decoding is left to
    /// the caller.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Return the template id for this ad.
        string GetTemplateId();

        // Get an image asset.
        byte[] GetImageByteArray(string key);

        // Get the available asset names.
        List<string> GetAvailableAssetNames();

        // Get text asset.
        string GetText(string key);

        // Performs a click action for the given CustomNativeTemplate ad asset.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
