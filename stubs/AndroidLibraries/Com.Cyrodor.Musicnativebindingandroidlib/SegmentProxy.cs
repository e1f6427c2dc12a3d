// Stand-in for the app's own Java binding com.cyrodor.musicnativebindingandroidlib.SegmentProxy (Segment
// analytics with the AppsFlyer plugin). Every call is recorded in order, as the analytics backend would
// receive it.
using System.Collections.Generic;

namespace Com.Cyrodor.Musicnativebindingandroidlib
{
    public partial class SegmentProxy : global::Java.Lang.Object
    {
        public sealed class Call
        {
            public string Method { get; set; }
            public string Name { get; set; }
            public IDictionary<string, global::Java.Lang.Object> Properties { get; set; }
        }

        static readonly List<Call> calls = new List<Call>();

        public static IReadOnlyList<Call> Calls { get { lock (calls) return calls.ToArray(); } }

        public static string WriteKey { get; private set; }
        public static AppsflyerConfig AppsflyerConfig { get; private set; }

        static void Record(string method, string name, IDictionary<string, global::Java.Lang.Object> properties = null)
        {
            lock (calls) calls.Add(new Call { Method = method, Name = name, Properties = properties });
        }

        public static void Initialize(global::Android.Content.Context context, string key, bool trackLifecycle, AppsflyerConfig appsflyerConfig, string proxyAddress, bool debugEnabled)
        {
            WriteKey = key;
            AppsflyerConfig = appsflyerConfig;
            Record("initialize", key);
        }

        public static void Alias(global::Android.Content.Context context, string newId) => Record("alias", newId);
        public static void Flush(global::Android.Content.Context context) => Record("flush", null);
        public static void Reset(global::Android.Content.Context context) => Record("reset", null);
        public static void Identify(global::Android.Content.Context context, string userId, IDictionary<string, global::Java.Lang.Object> traits) => Record("identify", userId, traits);
        public static void Screen(global::Android.Content.Context context, string screenId, IDictionary<string, global::Java.Lang.Object> properties) => Record("screen", screenId, properties);
        public static void Track(global::Android.Content.Context context, string eventName, IDictionary<string, global::Java.Lang.Object> properties) => Record("track", eventName, properties);
    }

    public partial class AppsflyerProxy : global::Java.Lang.Object
    {
        static readonly string uid = global::System.Guid.NewGuid().ToString("N");

        public static string GetAppsFlyerUID(global::Android.Content.Context context) => uid;
    }

    public partial class AppsflyerConfig : global::Java.Lang.Object
    {
        public bool AppsflyerPluginEnabled { get; set; }
        public bool DebugEnabled { get; set; }
        public bool PBAIntegrationEnabled { get; set; }
    }
}
