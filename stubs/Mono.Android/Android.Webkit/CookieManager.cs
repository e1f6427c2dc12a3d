// Stand-in for Android.Webkit.CookieManager: one cookie store per process (URL → cookie strings).
using System.Collections.Generic;

namespace Android.Webkit
{
    public partial class CookieManager : Java.Lang.Object
    {
        private readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>>();

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetCookie(string url, string value)
        {
            // Cookies are keyed by the exact URL and appended, unlike Android, which matches
            // domain and path and replaces a cookie of the same name.
            if (!cookies.TryGetValue(url, out var list))
                cookies[url] = list = new List<string>();
            list.Add(value);
        }

        public string GetCookie(string url) => cookies.TryGetValue(url, out var list) ? string.Join("; ", list) : null;

        public void RemoveAllCookies(IValueCallback callback)
        {
            cookies.Clear();
            callback?.OnReceiveValue(null);
        }

        public void Flush() { }
    }
}
