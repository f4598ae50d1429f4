using System;

namespace GoogleMobileAds.Common
{
    // A callback interface for ad requests, which is important for mediation
    // ad networks to map events from the network's SDK to Google Mobile Ad's
    // SDK.
    internal interface IAdListener
    {
        /// <summary>
        /// One Fire method per ad lifecycle event; a failed load carries its reason as a text
        /// message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(String message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
