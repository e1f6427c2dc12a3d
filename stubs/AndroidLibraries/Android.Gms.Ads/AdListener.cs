// Stand-in for com.google.android.gms.ads.AdListener (Play services ads 22): banner ad events.
namespace Android.Gms.Ads
{
    public abstract partial class AdListener : global::Java.Lang.Object
    {
        public virtual void OnAdFailedToLoad(LoadAdError error) { }
        public virtual void OnAdLoaded() { }
        public virtual void OnAdOpened() { }
        public virtual void OnAdClosed() { }
    }
}
