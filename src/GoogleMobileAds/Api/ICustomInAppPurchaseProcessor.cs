namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface that enables an AdLoader to be notiifed of an in-app purchase
    /// from a custom format ad. When such a purchase is initiated, this class's
    /// ProcessInAppPurchase method will be called with the purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
