/*
 * Adds shape layers one at a time, or clears them all.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IShapeProperty
    {
        void AddShapeLayer(ShapeLayer shape);
        void ClearShapeLayers();
    }
}
