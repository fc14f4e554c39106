namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a Custom In-App Purchase for a custom ad format.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for this in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records a purchase resolution for the product.
        /// </summary>
        /// <param name="resolution">The purchase resolution type.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// The outcome passed to RecordResolution. The members have no explicit values, so Failure is 0
    /// and is the default.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was completed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was canceled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product was invalid.
        /// </summary>
        InvalidProduct
    }
}
