// Stand-in for com.google.android.gms.ads.admanager.AdManagerAdView (Play services ads 22): a banner view.
// A load with an ad unit fills (OnAdLoaded); without one it fails as an invalid request.
using global::Android.Gms.Ads;

namespace Android.Gms.Ads.AdManager
{
    public partial class AdManagerAdView : global::Android.Views.ViewGroup
    {
        public AdManagerAdView(global::Android.Content.Context context) : base(context) { }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public AdSize[] AdSizes { get; private set; }
        public bool ManualImpressionsEnabled { get; private set; }
        public bool IsPaused { get; private set; }
        public AdRequest LoadedRequest { get; private set; }

        public void SetAdSizes(params AdSize[] adSizes) => AdSizes = adSizes;
        public void SetManualImpressionsEnabled(bool enabled) => ManualImpressionsEnabled = enabled;
        public void Pause() => IsPaused = true;
        public void Resume() => IsPaused = false;

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(AdUnitId))
            {
                AdListener?.OnAdFailedToLoad(new LoadAdError(LoadAdError.ErrorCodeInvalidRequest, "Missing ad unit"));
                return;
            }

            // Fills at once within LoadAd for any request; the real view loads asynchronously and
            // can fail with no fill.
            LoadedRequest = request;
            AdListener?.OnAdLoaded();
        }
    }
}
