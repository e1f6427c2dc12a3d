using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Extension
{
    /// <summary>
    /// Platform implementation behind the element extension methods.
    /// </summary>
    public interface IUIElementExtensionImp
    {
        /// <summary>
        /// Convert a point from element to toElement
        /// </summary>
        /// <param name="element">The element where the point is. If null, its return directly the point without conversion</param>
        /// <param name="point">Point to convert</param>
        /// <param name="toElement">The element to convert the point, If null, its return directly the point without conversion</param>
        Point ConvertPointToView(IUIElement element, Point point, IUIElement toElement);
    }
}
