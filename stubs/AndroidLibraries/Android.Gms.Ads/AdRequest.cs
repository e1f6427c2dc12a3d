// Stand-in for com.google.android.gms.ads.AdRequest (Play services ads 22): what an ad load asks for.
using System.Collections.Generic;

namespace Android.Gms.Ads
{
    public partial class AdRequest : global::Java.Lang.Object
    {
        public IDictionary<string, string> CustomTargeting { get; } = new Dictionary<string, string>();
    }
}
