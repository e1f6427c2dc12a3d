/*
 * Cross-platform cast button element whose tint is held by a platform implementor that the
 * property factory supplies at construction.
 */
using Cyrodor.Chromecast.Component;
using Cyrodor.Chromecast.Property;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.Chromecast.View
{
    public class ChromecastButton : UIElement, IChromecastButton
    {
        public ChromecastButton()
        {
            // Passing this binds the implementor to this element; the readonly field is set only
            // here.
            chromecastButtonImp = PropertyImplementorFactory.Instance.MakeProperty<IChromecastButtonPropertyImp>(this);
        }

        public Color TintColor
        {
            get => chromecastButtonImp.TintColor;
            set => chromecastButtonImp.TintColor = value;
        }

        readonly IChromecastButtonPropertyImp chromecastButtonImp;
    }
}
