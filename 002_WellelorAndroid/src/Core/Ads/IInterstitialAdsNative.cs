/*
 * A contract for a platform interstitial ad: initialize it with an ad unit and custom parameters,
 * then load and show it. Progress is reported through OnInterstitialAdEvent.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Core.Ads
{
    public interface IInterstitialAdsNative : IDisposable
    {
        event Action<InterstitialAdEvent> OnInterstitialAdEvent;

        void Initialize(string adUnitInit, IDictionary<string, string> customParams);

        void LoadAd();

        void RefreshCustomParams(IDictionary<string, string> customParams);

        void ShowAd();
    }
}
