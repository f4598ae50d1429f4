using System;

namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        /**
        * Mark purchase as complete on the Google Play platform. This should only be called
        * after the product has been delivered.
        */
        void FinishPurchase();

        /// <summary>
        /// The purchased product's id, used to decide what to deliver.
        /// </summary>
        String ProductId { get; }
    }
}
