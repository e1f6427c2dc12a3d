/*
 * Thin wrapper over an Android WebView for back navigation, loading an HTML string or a URL, and
 * setting the navigation client.
 */
using Android.Webkit;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class WebViewImp : DisposablePropertyImp<WebView>, IWebViewPropertyImp
    {
        public bool CanGoBack() => NativeView.CanGoBack();

        public void GoBack() => NativeView.GoBack();

        /// <summary>
        /// The content is declared as HTML in UTF-8.
        /// </summary>
        public void LoadData(string data) => NativeView.LoadData(data, "text/html; charset=utf-8", "UTF-8");

        public void LoadUrl(string url) => NativeView.LoadUrl(url);

        public void SetWebViewNavigation(IWebViewNavigation webViewNavigation)
        {
            // The navigation object must itself be a WebViewClient, or the cast throws
            // InvalidCastException.
            NativeView.SetWebViewClient((WebViewClient)webViewNavigation);
        }
    }
}
