/*
 * Connects the cross-platform tint property to the native route button, whose setter re-tints its
 * indicator at once.
 */
using Cyrodor.Chromecast.Component;
using Cyrodor.Chromecast.View;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property;
using Cyrodor.UI.Widget;

namespace Cyrodor.Chromecast.Property
{
    public class ChromecastButtonImp : DisposablePropertyImp<CyrodorMediaRouteButton>, IChromecastButtonPropertyImp
    {
        public Color TintColor
        {
            get => NativeView.TintColor;
            set => NativeView.TintColor = value;
        }
    }
}
