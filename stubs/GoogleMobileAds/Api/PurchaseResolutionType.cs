// The rest of the vendored ads plugin that src/GoogleMobileAds names: how a purchase from an ad ends.
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Success,
        Failure,
        Cancel,
        InvalidProduct
    }
}
