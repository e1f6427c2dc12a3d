// Stand-in for com.google.android.gms.ads.FullScreenContentCallback (Play services ads 22).
namespace Android.Gms.Ads
{
    public abstract partial class FullScreenContentCallback : global::Java.Lang.Object
    {
        public virtual void OnAdDismissedFullScreenContent() { }
        public virtual void OnAdShowedFullScreenContent() { }
        public virtual void OnAdFailedToShowFullScreenContent(AdError error) { }
    }

    public partial class AdError : global::Java.Lang.Object
    {
    }
}
