/*
 * Configures a constraint barrier through a property implementor that PropertyImplementorFactory
 * makes for this element. Type and ReferenceElements are write-only and pass straight to that
 * implementor. ConstraintContainer.AddChild(IBarrierElement) sets the barrier's parent and hands
 * it to the container's implementor.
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
    /// A constraint barrier (Barrier) over reference elements.
    /// </summary>
    public class BarrierElement : UIElement, IBarrierElement
    {
        private IBarrierPropertyImp barrierImp;

        public BarrierElement() : this(UIElement.Style)
        {
        }

        public BarrierElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            barrierImp = PropertyImplementorFactory.Instance.MakeProperty<IBarrierPropertyImp>(this);
        }

        public BarrierType Type
        {
            set => barrierImp.Type = value;
        }

        public IUIElement[] ReferenceElements
        {
            set => barrierImp.ReferenceElements = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After the implementor is nulled, a second Dispose skips it, but the setters
                // would throw NullReferenceException.
                barrierImp?.Dispose();
                barrierImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
