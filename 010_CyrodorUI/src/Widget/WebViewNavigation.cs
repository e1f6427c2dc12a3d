/*
 * Adapts a WebView's page events to delegates. OnPageLoading gets true when a page starts and
 * false when it finishes. OnCompleted receives each URL about to load and decides whether the load
 * is taken over. Release drops both delegates, after which loads proceed inside the WebView and
 * loading is no longer reported.
 */
using System;

using Android.Annotation;
using Android.Graphics;
using Android.Webkit;

namespace Cyrodor.UI.Widget
{
    public class WebViewNavigation : WebViewClient, IWebViewNavigation
    {
        public bool ClearCacheOnComplete { get; set; }
        public Func<string, bool> OnCompleted { get; set; }
        public Action<bool> OnPageLoading { get; set; }

        public virtual void Release()
        {
            this.OnCompleted = null;
            this.OnPageLoading = null;
        }

        public void ClearCookies()
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // Runs after every finished page. With ClearCacheOnComplete false only the in-memory
            // cache is cleared, and with true the disk files are removed too.
            view.ClearCache(this.ClearCacheOnComplete);

            this.OnPageLoading?.Invoke(false);
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            this.OnPageLoading?.Invoke(true);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return this.OnCompleted != null && OnCompleted.Invoke(url);
        }

        [TargetApi(Value = 24)]
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return this.OnCompleted != null && OnCompleted.Invoke(request.Url.ToString());
        }
    }
}
