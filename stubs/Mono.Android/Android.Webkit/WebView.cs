// Stand-in for Android.Webkit.WebView: loads nothing; keeps the URL history and tells its client a page started and finished for each load.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Webkit
{
    public partial class WebView : Android.Widget.FrameLayout
    {
        private readonly List<string> history = new List<string>();
        private WebViewClient client;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => history.Count > 0 ? history[history.Count - 1] : null;
        public string LoadedData { get; private set; }
        public bool CacheCleared { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public void LoadUrl(string url)
        {
            history.Add(url);
            // The client gets both callbacks at once, inside this call; Android reports them
            // later, as the page loads.
            client?.OnPageStarted(this, url, null);
            client?.OnPageFinished(this, url);
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            LoadedData = data;
            LoadUrl("about:blank");
        }

        public bool CanGoBack() => history.Count > 1;

        public void GoBack()
        {
            if (CanGoBack())
                history.RemoveAt(history.Count - 1);
        }

        public void ClearCache(bool includeDiskFiles) => CacheCleared = true;
    }
}
