/*
 * A property implementor for a banner ad. It holds a settable ad type and size, raises ad events,
 * and is initialized with an ad unit. It loads with custom key-value parameters and can be shown
 * or hidden.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface.Implementor;
using Wellelor.Core.Ads;

namespace Wellelor.Core.Page.Component
{
    public interface IBannerAdPropertyImp : IPropertyImplementor
    {
        BannerAdType BannerAdType { get; set; }

        Size BannerSize { get; set; }

        event Action<BannerAdEvent> OnBannerAdEvent;

        void HideAd();

        void Initialize(string adUnit);

        void LoadAd(IDictionary<string, string> customParams);

        void ShowAd();
    }
}
