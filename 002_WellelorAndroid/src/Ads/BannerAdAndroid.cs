using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.AdManager;
using Android.Runtime;
using Android.Views;
using Wellelor.Core.Ads;
using Wellelor.Core.Page.Component;
using Cyrodor.UI.App;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using IDisposable = System.IDisposable;
using KeyValuePair = System.Collections.Generic.KeyValuePair;

namespace Wellelor.Android.Ads;

/// <summary>
/// A class describing a android ad banner
/// </summary>
public class BannerAdAndroid : IBannerAdPropertyImp
{
    /// <summary>
    /// The android context
    /// </summary>
    private readonly AndroidApplicationContext context;

    /// <summary>
    /// Additional holder for this component
    /// </summary>
    private readonly InstanceHolder instanceHolder;

    /// <summary>
    /// The ad view of the ad banner
    /// </summary>
    private AdManagerAdView adView;

    /// <summary>
    /// Creates a new instance of <see cref="BannerAdAndroid"/>
    /// </summary>
    /// <param name="context">The android context</param>
    public BannerAdAndroid(AndroidApplicationContext context)
    {
        instanceHolder = new InstanceHolder();
        // The holder keeps the context so Dispose can release it.
        this.context = instanceHolder.Hold(context);
    }

    /// <summary>
    /// Gets or sets a <see cref="BannerAdType"/>
    /// </summary>
    public BannerAdType BannerAdType { get; set; }

    /// <summary>
    /// Gets or sets the <see cref="Size"/> of the banner
    /// </summary>
    public Size BannerSize { get; set; }

    /// <summary>
    /// Gets the native ad view
    /// </summary>
    private ViewGroup NativeView => (ViewGroup)Element.NativeElement;

    /// <summary>
    /// Gets or sets the <see cref="INativeProperty"/>
    /// </summary>
    public INativeProperty Element { get; set; }

    /// <summary>
    /// Invoked when an event for the banner occured
    /// </summary>
    public event Action<BannerAdEvent> OnBannerAdEvent;

    /// <summary>
    /// A method to dispose the ad view
    /// </summary>
    public void Dispose()
    {
        if (adView != null)
        {
            // The view is detached from its parent before it is disposed.
            NativeView?.RemoveView(adView);
            adView.Dispose();
            adView = null;
        }

        instanceHolder.Dispose();
    }

    /// <summary>
    /// A method to hide the ad on the ad view
    /// </summary>
    public void HideAd()
    {
        // Initialize must run first. Before that adView is null and this throws.
        adView.Pause();
        adView.Visibility = ViewStates.Gone;
    }

    /// <summary>
    /// A method to initialize the ad banner
    /// </summary>
    /// <param name="adUnit">The ad unit of the ad</param>
    public void Initialize(string adUnit)
    {
        // The banner starts hidden. Only ShowAd makes it visible, even after it loads.
        adView = new AdManagerAdView(context)
        {
            AdUnitId = adUnit,
            AdListener = new BannerAdListener(this),
            Visibility = ViewStates.Gone
        };


        // With manual impressions enabled, the ad library does not record impressions on its own.
        adView.SetManualImpressionsEnabled(true);
        // The size is cast to int, which drops fractions. For example, 320.7 x 50.9 becomes 320 x
        // 50.
        adView.SetAdSizes(new AdSize((int)BannerSize.Width, (int)BannerSize.Height));
        adView.SetLayerType(LayerType.Software, null);

        // Element must be set before Initialize, because NativeView casts Element.NativeElement to
        // ViewGroup.
        NativeView.AddView(adView);
    }

    /// <summary>
    /// A method to load the ad on the ad view
    /// </summary>
    /// <param name="customParams">additional custom attributes</param>
    public void LoadAd(IDictionary<string, string> customParams)
    {
        using var builder = new AdManagerAdRequest.Builder();

        if (customParams != null)
        {
            // Each entry becomes one custom targeting key with a single value. A null dictionary
            // sends an untargeted request.
            foreach (var (key, value) in customParams)
            {
                builder.AddCustomTargeting(key, value);
            }
        }

        AdRequest adRequest = builder.Build();
        // The outcome arrives through BannerAdListener. The view stays hidden until ShowAd is
        // called.
        adView.LoadAd(adRequest);
    }

    /// <summary>
    /// A method to show the ad on the ad view
    /// </summary>
    public void ShowAd()
    {
        adView.Resume();
        adView.Visibility = ViewStates.Visible;
    }

    /// <summary>
    /// A class describing a ad listener
    /// </summary>
    private class BannerAdListener : AdListener
    {
        /// <summary>
        /// The android ad banner instance
        /// </summary>
        private readonly BannerAdAndroid bannerAdAndroid;

        /// <summary>
        /// Creates a ad listener
        /// </summary>
        /// <param name="bannerAdAndroid">The android banner ad instance</param>
        public BannerAdListener(BannerAdAndroid bannerAdAndroid)
        {
            this.bannerAdAndroid = bannerAdAndroid;
        }

        /// <summary>
        /// Invoked when an ad failed to load
        /// </summary>
        /// <param name="error">The error message for why the ad failed</param>
        public override void OnAdFailedToLoad(LoadAdError error)
        {
            bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.FailedToLoad);
        }

        /// <summary>
        /// Invoked when an ad was loaded successfully
        /// </summary>
        public override void OnAdLoaded()
        {
            bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.Loaded);
        }

        /// <summary>
        /// Invoked when an ad was visualized successfully
        /// </summary>
        public override void OnAdOpened()
        {
            bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.Opened);
        }
    }
}
