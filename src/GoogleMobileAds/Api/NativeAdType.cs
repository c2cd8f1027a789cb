namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The type of native ad to receive.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A custom template ad.
        /// </summary>
        CustomTemplate
    }
}
