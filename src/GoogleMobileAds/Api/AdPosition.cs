namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the absolute positions of where a banner view can be placed on the screen.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Screen anchor used by IBannerClient.CreateBannerView to place the banner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
