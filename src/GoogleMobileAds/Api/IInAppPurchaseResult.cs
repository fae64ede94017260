namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a completed In-App Purchase (IAP) which may have been initiated from an
    /// advertisement.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the Product Id of the purchased item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Completes the purchase, indicating to the ad network that the advertiser has completed
        /// the purchase and recognized any credits or rewards owed for the purchase.
        /// </summary>
        void FinishPurchase();
    }
}
