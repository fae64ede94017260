namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a custom in-app purchase that was completed.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the Product Id of the item triggering the custom in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Completes the purchase indicating the developer has acted on the purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
