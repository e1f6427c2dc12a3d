/*
 * Base for scrolling containers. Scroll behaviour (enabled flag, deceleration, programmatic
 * scrolling, snapping) goes to a property implementor from PropertyImplementorFactory, while
 * scroll bar and overscroll settings go to the style implementor. Snapping also requires that
 * implementor to derive from ScrollImpBase, or its cast throws. Every child added receives an
 * absolute layout implementor.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A scrolling container; the subclass decides the direction through its scroll implementor.
    /// </summary>
    public abstract class ScrollElement : UIElementContainer, IScrollElement
    {
        private IScrollPropertyImp scrollImp;

        /// <summary>
        /// Subclasses that call this share the static ScrollElementStyle; HorizontalScrollElement
        /// does.
        /// </summary>
        protected ScrollElement() : this(Style)
        {
        }

        protected ScrollElement(IUIElementStyleProxy style) : base(typeof(IScrollStyleImplementor), style)
        {
            scrollImp = PropertyImplementorFactory.Instance.MakeProperty<IScrollPropertyImp>(this);
        }

        public new static ScrollElementStyle Style { get; } = new ScrollElementStyle();

        public bool HideScrollBar
        {
            get => ScrollStyleImp.HideScrollBar;
            set => ScrollStyleImp.HideScrollBar = value;
        }

        public bool OverscrollEnabled
        {
            get => ScrollStyleImp.OverscrollEnabled;
            set => ScrollStyleImp.OverscrollEnabled = value;
        }

        public ScrollDecelerationRate ScrollDecelerationRate
        {
            get => scrollImp.ScrollDecelerationRate;
            set => scrollImp.ScrollDecelerationRate = value;
        }

        public bool ScrollEnabled
        {
            get => scrollImp.ScrollEnabled;
            set => scrollImp.ScrollEnabled = value;
        }

        /// <summary>
        /// Throws InvalidCastException if StyleImplementor is not an IScrollStyleImplementor.
        /// </summary>
        private IScrollStyleImplementor ScrollStyleImp => (IScrollStyleImplementor)StyleImplementor;

        public void ScrollBy(int dx, int dy, bool smoothScroll) => scrollImp.ScrollBy(dx, dy, smoothScroll);

        public void ScrollTo(int x, int y, bool smoothScroll) => scrollImp.ScrollTo(x, y, smoothScroll);

        public void ScrollToElement(IUIElement element, bool smoothScroll) => scrollImp.ScrollToElement(element, smoothScroll);

        /// <summary>
        /// When enabled, a released scroll settles on the nearest of itemCount items of itemSize
        /// dp after padding dp.
        /// </summary>
        public void SetSnappingEnabled(bool enable, int itemSize, int padding, int itemCount)
        {
            ((ScrollImpBase)scrollImp).SetSnappingEnabled(enable, itemSize, padding, itemCount);
        }

        /// <summary>
        /// Each child gets an absolute layout implementor from LayoutImplementorFactory, and the
        /// cast requires every child to implement ISetLayout.
        /// </summary>
        protected override void SetElementLayoutImp(IUIElement element)
        {
            ((ISetLayout)element).LayoutImp = LayoutImplementorFactory.Instance.MakeAbsoluteLayoutProperty(element);
        }

        /// <summary>
        /// Disposes scrollImp before the container base disposal. After that, the scroll members
        /// have no implementor to forward to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                scrollImp?.Dispose();
                scrollImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
