namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The supported native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Fully customizable ad format template. You define how to construct ads, how to use
        /// their assets, and how to track impressions and clicks.
        /// </summary>
        CustomTemplate
    }
}
