using System;
using System.Collections.Generic;
using Android.Gms.Ads;
using Android.Gms.Ads.AdManager;
using Android.Gms.Ads.Interstitial;
using Android.Runtime;
using Wellelor.Core.Ads;
using Cyrodor.UI.App;
using Cyrodor.UI.Utils;
using IDisposable = System.IDisposable;

namespace Wellelor.Android.Ads;

/// <summary>
/// A class describing a android ad interstitial
/// </summary>
public class InterstitialAdAndroid : IInterstitialAdsNative
{
    /// <summary>
    /// The activity service containing the android activity
    /// </summary>
    private readonly IActivityService activityService;

    /// <summary>
    /// The android context
    /// </summary>
    private readonly AndroidApplicationContext context;

    /// <summary>
    /// Additional holder for this component
    /// </summary>
    private readonly InstanceHolder instanceHolder;

    /// <summary>
    /// The ad unit to the instertitial ad
    /// </summary>
    private string adUnit;

    /// <summary>
    /// additional custom parameters of ad
    /// </summary>
    private IDictionary<string, string> customParameters;

    /// <summary>
    /// The ad interstitial
    /// </summary>
    private InterstitialAd interstitialAd;

    /// <summary>
    /// Creates a new instance of <see cref="InterstitialAdAndroid"/>
    /// </summary>
    /// <param name="context">The android context</param>
    /// <param name="activityService">The activity service</param>
    public InterstitialAdAndroid(AndroidApplicationContext context, IActivityService activityService)
    {
        // The holder keeps the context and activity service so Dispose can release them together.
        instanceHolder = new InstanceHolder();
        this.context = instanceHolder.Hold(context);
        this.activityService = instanceHolder.Hold(activityService);
    }

    /// <summary>
    /// Invoked when an event for the interstitial was triggered
    /// </summary>
    public event Action<InterstitialAdEvent> OnInterstitialAdEvent;

    /// <summary>
    /// A method to dispose the instance holder
    /// </summary>
    public void Dispose()
    {
        // The loaded ad is disposed before the holder releases the context it was loaded with.
        if (interstitialAd != null)
        {
            interstitialAd.Dispose();
            interstitialAd = null;
        }

        instanceHolder.Dispose();
    }

    /// <summary>
    /// A method to initialize the interstitial
    /// </summary>
    /// <param name="adUnitInit">The ad unit for the interstitial</param>
    /// <param name="customParams">additional custom parameters</param>
    public void Initialize(string adUnitInit, IDictionary<string, string> customParams)
    {
        adUnit = adUnitInit;
        customParameters = customParams;
    }

    /// <summary>
    /// A method to load the interstitial ad
    /// </summary>
    public void LoadAd()
    {
        // The builder is disposed at the end of the scope. The request built from it remains
        // usable.
        using var builder = new AdManagerAdRequest.Builder();

        if (customParameters != null)
        {
            // Each entry becomes one custom targeting key with a single value. A null dictionary
            // sends an untargeted request.
            foreach (var (key, value) in customParameters)
            {
                builder.AddCustomTargeting(key, value);
            }
        }

        AdRequest adRequest = builder.Build();

        // Loading is asynchronous and the result arrives through the listener. The ad unit and
        // parameters are read now, so Initialize must run before the first load.
        InterstitialAd.Load(context, adUnit, adRequest, new InterstitialAdLoadListener(this));
    }

    /// <summary>
    /// This only affects the next LoadAd. An ad already loaded keeps the parameters it was
    /// requested with.
    /// </summary>
    public void RefreshCustomParams(IDictionary<string, string> customParams) => customParameters = customParams;

    /// <summary>
    /// A method to show the ad interstitial
    /// </summary>
    public void ShowAd()
    {
        // This does nothing when no ad is loaded or the loaded one was already shown, since the
        // reference is cleared on display.
        interstitialAd?.Show(activityService.Activity);
    }

    /// <summary>
    /// A load callback that exposes the typed onAdLoaded java callback
    /// </summary>
    private abstract class InterstitialCallback : InterstitialAdLoadCallback
    {
        /// <summary>
        /// The cached native delegate for the onAdLoaded callback
        /// </summary>
        private static Delegate cbOnAdLoaded;

        /// <summary>
        /// Register links the Java onAdLoaded(InterstitialAd) callback to this method. The
        /// signature must match exactly and the connector must name GetOnAdLoadedHandler, or the
        /// override is never called.
        /// </summary>
        [Register("onAdLoaded", "(Lcom/google/android/gms/ads/interstitial/InterstitialAd;)V", "GetOnAdLoadedHandler")]
        public virtual void OnAdLoaded(InterstitialAd interstitialAd)
        {
        }

        private static Delegate GetOnAdLoadedHandler()
        {
            // The native delegate is created once and shared by every instance.
            return cbOnAdLoaded ??= JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_onAdLoaded));
        }

        private static void n_onAdLoaded(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeAd)
        {
            // Both handles are borrowed from the JNI call, so the managed wrappers do not take
            // ownership.
            var callback = GetObject<InterstitialCallback>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
            var loadedAd = GetObject<InterstitialAd>(nativeAd, JniHandleOwnership.DoNotTransfer);
            callback.OnAdLoaded(loadedAd);
        }
    }

    /// <summary>
    /// A class describing the interstitial ad content listener
    /// </summary>
    private class InterstitialAdContentListener : FullScreenContentCallback
    {
        /// <summary>
        /// The interstitial ad class
        /// </summary>
        private readonly InterstitialAdAndroid interstitialAdAndroid;

        /// <summary>
        /// Creates a new instance of <see cref="InterstitialAdContentListener"/>
        /// </summary>
        /// <param name="interstitialAdAndroid">The interstitial ad class</param>
        public InterstitialAdContentListener(InterstitialAdAndroid interstitialAdAndroid)
        {
            this.interstitialAdAndroid = interstitialAdAndroid;
        }

        /// <summary>
        /// Invoked when an ad did dismissed the fullscreen content
        /// </summary>
        public override void OnAdDismissedFullScreenContent()
        {
            interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.Closed);
        }

        /// <summary>
        /// Invoked when an ad did showed the fullscreen content
        /// </summary>
        public override void OnAdShowedFullScreenContent()
        {
            interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.Displayed);
            // An interstitial is shown only once. Clearing it means the next ShowAd needs a new
            // LoadAd first.
            interstitialAdAndroid.interstitialAd = null;
        }
    }

    /// <summary>
    /// A class describing the interstitial ad load listener
    /// </summary>
    private class InterstitialAdLoadListener : InterstitialCallback
    {
        /// <summary>
        /// The interstitial ad class
        /// </summary>
        private readonly InterstitialAdAndroid interstitialAdAndroid;

        /// <summary>
        /// Creates a new instance of <see cref="InterstitialAdLoadListener"/>
        /// </summary>
        /// <param name="interstitialAdAndroid">The interstitial ad class</param>
        public InterstitialAdLoadListener(InterstitialAdAndroid interstitialAdAndroid)
        {
            this.interstitialAdAndroid = interstitialAdAndroid;
        }

        /// <summary>
        /// Invoked when an ad failed to load
        /// </summary>
        /// <param name="error">Error message</param>
        public override void OnAdFailedToLoad(LoadAdError error)
        {
            base.OnAdFailedToLoad(error);
            // Only the event is raised. The load error details are not passed on.
            interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.FailedToLoad);
        }

        /// <summary>
        /// Invoked when an ad successfully loaded
        /// </summary>
        /// <param name="interstitialAd">The loaded ad</param>
        public override void OnAdLoaded(InterstitialAd interstitialAd)
        {
            base.OnAdLoaded(interstitialAd);
            // The loaded ad is stored so ShowAd can show it. A later load replaces this reference.
            interstitialAdAndroid.interstitialAd = interstitialAd;
            // The content callback must be attached before ShowAd so the display and close events
            // reach OnInterstitialAdEvent.
            interstitialAdAndroid.interstitialAd.FullScreenContentCallback =
                new InterstitialAdContentListener(interstitialAdAndroid);
        }
    }
}
