using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// A rectangle inside an element (in the element's coordinates) as the anchor of a menu.
    /// </summary>
    public class AnchorElementSubset : IAnchor
    {
        public AnchorElementSubset(IUIElement element, Rectangle subset)
        {
            this.element = element;
            this.subset = subset;
        }

        public float Height => subset.Height;

        public float Width => subset.Width;

        public Point ConvertTopLeftPointToView(IUIElement mainReference) => element.ConvertPointToView(new Point(subset.Left, subset.Top), mainReference);

        private readonly IUIElement element;
        private readonly Rectangle subset;
    }
}
