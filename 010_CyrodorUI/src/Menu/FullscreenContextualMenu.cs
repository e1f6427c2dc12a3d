using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// The phone menu: it covers the whole canvas, whatever the anchor.
    /// </summary>
    public class FullscreenContextualMenu : ContextualMenuBase
    {
        protected override void Place(IUIElementContainer container, IUIElementContainer canvas, IAnchor anchor)
        {
            container.WidthMode = SizeMode.MatchParent;
            container.HeightMode = SizeMode.MatchParent;
            container.MarginLeft = 0;
            container.MarginTop = 0;
        }
    }
}
