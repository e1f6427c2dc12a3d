/*
 * Holds vector shape layers through a property implementor from PropertyImplementorFactory and
 * uses the plain UIElement style. Layers are added one at a time and removed all together, and
 * this class stores none of them.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Draws vector shape layers (ShapeView).
    /// </summary>
    public class ShapeElement : UIElement, IShapeElement
    {
        private IShapePropertyImp shapeImp;

        public ShapeElement() : this(UIElement.Style)
        {
        }

        public ShapeElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            shapeImp = PropertyImplementorFactory.Instance.MakeProperty<IShapePropertyImp>(this);
        }

        public void AddShapeLayer(ShapeLayer shape)
        {
            shapeImp.AddShapeLayer(shape);
        }

        public void ClearShapeLayers()
        {
            shapeImp.ClearShapeLayers();
        }

        /// <summary>
        /// Disposes and clears the implementor before the base disposal, and the null check skips
        /// it on a second call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                shapeImp?.Dispose();
                shapeImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
