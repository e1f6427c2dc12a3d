/*
 * Web view calls: load a URL or raw data, go back, check CanGoBack, and set the navigation
 * handler.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IWebViewProperty
    {
        void GoBack();
        bool CanGoBack();
        void LoadData(string data);
        void LoadUrl(string url);
        void SetWebViewNavigation(IWebViewNavigation webViewNavigation);
    }
}
