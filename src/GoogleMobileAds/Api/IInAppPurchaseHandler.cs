/*
 * Handler contract: check a SKU, receive finished purchase results and supply an Android public
 * key.
 */
using System;
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        String AndroidPublicKey { get; }
    }
}
