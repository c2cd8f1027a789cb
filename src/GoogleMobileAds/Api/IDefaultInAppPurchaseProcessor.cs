/*
 * Handles completed purchases, checks a SKU for validity and supplies an Android public key.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey { get; }
    }
}
