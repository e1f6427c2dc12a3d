// Stand-in for com.google.android.gms.ads.admanager.AdManagerAdRequest (Play services ads 22).
namespace Android.Gms.Ads.AdManager
{
    public partial class AdManagerAdRequest : AdRequest
    {
        public partial class Builder : global::Java.Lang.Object
        {
            readonly AdManagerAdRequest request = new AdManagerAdRequest();

            public Builder AddCustomTargeting(string key, string value)
            {
                request.CustomTargeting[key] = value;
                return this;
            }

            /// <summary>
            /// Each call returns one shared request, unlike the library's builder, which makes a
            /// fresh one.
            /// </summary>
            public AdManagerAdRequest Build() => request;
        }
    }
}
