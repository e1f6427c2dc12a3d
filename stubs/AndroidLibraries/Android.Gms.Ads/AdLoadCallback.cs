// Stand-in for com.google.android.gms.ads.AdLoadCallback (Play services ads 22). Its onAdLoaded(T) is
// generic in Java and not bound, so subclasses bind it by hand with [Register("onAdLoaded", ...)];
// DeliverLoaded calls the method so registered, as the Java side does.
using System.Linq;
using System.Reflection;

namespace Android.Gms.Ads
{
    public abstract partial class AdLoadCallback : global::Java.Lang.Object
    {
        public virtual void OnAdFailedToLoad(LoadAdError error) { }

        internal void DeliverLoaded(global::Java.Lang.Object ad)
        {
            var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetCustomAttribute<global::Android.Runtime.RegisterAttribute>()?.Name == "onAdLoaded");
            method?.Invoke(this, new object[] { ad });
        }
    }
}
