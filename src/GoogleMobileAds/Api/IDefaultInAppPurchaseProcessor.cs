namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An In-App Purchase (IAP) is attempting to be triggered from the advertisement. If the
    /// application which registered this processor supports the item, it should retrieve the
    /// appropriate IInAppPurchaseResult item from its own store and call FinishPurchase on
    /// IInAppPurchaseResult.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in app purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Checks if the sku is valid for purchase through the application's in-app 
        /// purchase mechanism.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
