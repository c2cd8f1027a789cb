/*
 * A purchase handed to a processor, with its product id and a way to report its resolution.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
