namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An In-App Purchase (IAP) is attempting to be triggered from the advertisement. If the 
    /// application which registered this processor supports the item, it should call
    /// <c>RecordResolution</c> with the appropriate <c>PurchaseResolutionType</c>.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Handles the custom in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
