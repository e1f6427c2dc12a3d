/*
 * Declares an anchor's size and its top-left point, converted into a reference element's
 * coordinates.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    public interface IAnchor
    {
        float Height { get; }
        float Width { get; }
        Point ConvertTopLeftPointToView(IUIElement mainReference);
    }
}
