namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a state of an In-App Purchase (IAP) request for a custom or default IAP.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// The IAP request failed for an unspecified reason.
        /// </summary>
        Failure,

        /// <summary>
        /// The IAP request succeeded. Most of the time this value may be safely ignored, since most
        /// analytics value is derived from receiving non-success responses.
        /// </summary>
        Success,

        /// <summary>
        /// The IAP request failed because the user cancelled the purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The IAP request failed because the item is not valid from the request.
        /// </summary>
        InvalidProduct
    }
}
