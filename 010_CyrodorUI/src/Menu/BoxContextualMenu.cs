using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// The tablet menu: a box the size of its content, just below the anchor's top-left corner
    /// (at the canvas's top-left without an anchor).
    /// </summary>
    public class BoxContextualMenu : ContextualMenuBase
    {
        protected override void Place(IUIElementContainer container, IUIElementContainer canvas, IAnchor anchor)
        {
            container.WidthMode = SizeMode.Wrap;
            container.HeightMode = SizeMode.Wrap;
            Point topLeft = anchor?.ConvertTopLeftPointToView(canvas) ?? new Point(0, 0);
            container.MarginLeft = (int)topLeft.X;
            container.MarginTop = (int)(topLeft.Y + (anchor?.Height ?? 0));
        }
    }
}
