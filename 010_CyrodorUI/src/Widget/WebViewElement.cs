/*
 * A UI element that forwards web view operations to a property implementor created in its
 * constructor: going back, loading markup or a URL, and setting a navigation handler. Each call
 * casts that implementor to the web view property interface. Disposing with disposing true
 * disposes and clears the implementor before base disposal, after which these calls can no longer
 * reach it.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    public class WebViewElement : UIElement, IWebViewElement
    {
        private IWebViewPropertyImp webViewImp;

        public WebViewElement() :
            base()
        {
            this.webViewImp = PropertyImplementorFactory.Instance.MakeProperty<IWebViewPropertyImp>(this);
        }

        public bool CanGoBack()
        {
            return ((Property.Interface.IWebViewProperty)this.webViewImp).CanGoBack();
        }

        public void GoBack()
        {
            ((Property.Interface.IWebViewProperty)this.webViewImp).GoBack();
        }

        public void LoadData(string data)
        {
            ((Property.Interface.IWebViewProperty)this.webViewImp).LoadData(data);
        }

        public void LoadUrl(string url)
        {
            ((Property.Interface.IWebViewProperty)this.webViewImp).LoadUrl(url);
        }

        public void SetWebViewNavigation(IWebViewNavigation webViewNavigation)
        {
            ((Property.Interface.IWebViewProperty)this.webViewImp).SetWebViewNavigation(webViewNavigation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.webViewImp?.Dispose();
                this.webViewImp = null;
            }

            base.Dispose(disposing);
        }
    }
}
