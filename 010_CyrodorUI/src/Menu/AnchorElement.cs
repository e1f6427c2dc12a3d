/*
 * Anchors a menu to a whole element. Its size comes from the element's frame, and its position is
 * the element's top-left corner converted into the coordinates of the given reference view.
 */
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// A whole element as the anchor of a menu.
    /// </summary>
    public class AnchorElement : IAnchor
    {
        public AnchorElement(IUIElement element)
        {
            this.element = element;
        }

        public float Height => element.Frame.Height;

        public float Width => element.Frame.Width;

        public Point ConvertTopLeftPointToView(IUIElement mainReference) => element.ConvertPointToView(new Point(0, 0), mainReference);

        private readonly IUIElement element;
    }
}
