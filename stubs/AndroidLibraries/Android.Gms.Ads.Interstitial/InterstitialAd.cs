// Stand-in for com.google.android.gms.ads.interstitial.InterstitialAd (Play services ads 22). Load fills
// when an ad unit is given and fails as an invalid request otherwise; Show raises the shown event, and
// Dismiss (the user closing the ad) the dismissed event.
namespace Android.Gms.Ads.Interstitial
{
    public partial class InterstitialAd : global::Java.Lang.Object
    {
        public string AdUnitId { get; private set; }
        public AdRequest Request { get; private set; }
        public FullScreenContentCallback FullScreenContentCallback { get; set; }

        public static void Load(global::Android.Content.Context context, string adUnitId, AdRequest request, InterstitialAdLoadCallback callback)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                callback.OnAdFailedToLoad(new LoadAdError(LoadAdError.ErrorCodeInvalidRequest, "Missing ad unit"));
                return;
            }

            callback.DeliverLoaded(new InterstitialAd { AdUnitId = adUnitId, Request = request });
        }

        /// <summary>The ad on screen, until the user closes it.</summary>
        public static InterstitialAd Showing { get; private set; }

        public void Show(global::Android.Content.Context activity)
        {
            Showing = this;
            FullScreenContentCallback?.OnAdShowedFullScreenContent();
        }

        public void Dismiss()
        {
            Showing = null;
            FullScreenContentCallback?.OnAdDismissedFullScreenContent();
        }
    }

    public abstract partial class InterstitialAdLoadCallback : AdLoadCallback
    {
    }
}
