/*
 * Adds and clears shape layers on a ShapeView, passing each call straight through.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class ShapeImp : DisposablePropertyImp<ShapeView>, IShapePropertyImp
    {
        public void AddShapeLayer(ShapeLayer shape) => NativeView.AddShape(shape);

        public void ClearShapeLayers() => NativeView.ClearShapes();
    }
}
