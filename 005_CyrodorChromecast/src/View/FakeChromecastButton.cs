/*
 * A button element that accepts any tint but ignores it and always reports null.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.Chromecast.View
{
    public class FakeChromecastButton : UIElement, IChromecastButton
    {
        public Color TintColor
        {
            get => null;
            set => _ = value;
        }
    }
}
