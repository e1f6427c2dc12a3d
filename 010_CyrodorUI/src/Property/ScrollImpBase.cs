/*
 * Common base for scroll properties; subclasses supply the axis and the actual pixel scroll.
 * Public scroll calls take dp, convert it to rounded pixels and go through ScrollToPixels. When
 * snapping is on, a touch handler hooked in OnElementSet waits for the finger to lift. It then
 * smooth-scrolls to the nearest item start, computed from the item size, leading padding and item
 * count given to SetSnappingEnabled.
 */
using System;
using Android.Views;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Scrolls a scroll view along one axis (dp in, pixels on the view). With snapping on, a
    /// released touch settles the scroll on the nearest item.
    /// </summary>
    public abstract class ScrollImpBase : DisposablePropertyImp<ViewGroup>, IScrollPropertyImp
    {
        private bool snapping;
        private int snapItemSize;
        private int snapPadding;
        private int snapItemCount;

        public ScrollDecelerationRate ScrollDecelerationRate { get; set; }

        public abstract bool ScrollEnabled { get; set; }

        protected abstract bool Horizontal { get; }

        public void ScrollBy(int dx, int dy, bool smoothScroll)
        {
            // The current pixel offset is converted to dp, so the relative step is added in dp
            // before the shared conversion back.
            ScrollTo(NativeView.ScrollX.ConvertPixelsToDp() + dx, NativeView.ScrollY.ConvertPixelsToDp() + dy, smoothScroll);
        }

        public void ScrollTo(int x, int y, bool smoothScroll)
        {
            ScrollToPixels(Px(x), Px(y), smoothScroll);
        }

        public void ScrollTo(float x, float y, bool smoothScroll)
        {
            ScrollToPixels(Px(x), Px(y), smoothScroll);
        }

        public void ScrollToElement(IUIElement element, bool smoothScroll)
        {
            var view = (View)element.NativeElement;
            // Left and Top are relative to the element's parent, so the target lines up only when
            // that parent is the scrolled content.
            ScrollToPixels(Horizontal ? view.Left : 0, Horizontal ? 0 : view.Top, smoothScroll);
        }

        /// <summary>
        /// All values are in dp and take effect at the next finger lift.
        /// </summary>
        public void SetSnappingEnabled(bool enable, int itemSize, int padding, int itemCount)
        {
            snapping = enable;
            snapItemSize = itemSize;
            snapPadding = padding;
            snapItemCount = itemCount;
        }

        protected abstract void ScrollToPixels(int x, int y, bool smoothScroll);

        protected override void OnElementSet()
        {
            base.OnElementSet();
            NativeView.Touch += OnTouch;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
                NativeView.Touch -= OnTouch;
            base.Dispose(disposing);
        }

        private void OnTouch(object sender, View.TouchEventArgs e)
        {
            // Left unhandled so the view keeps scrolling normally; snapping only adds a scroll
            // after release.
            e.Handled = false;
            // Acts only on finger lift, with snapping on and a positive item size; the size check
            // also keeps the division below away from zero.
            if (!snapping || snapItemSize <= 0 || e.Event.Action != MotionEventActions.Up)
                return;
            var offset = (Horizontal ? NativeView.ScrollX : NativeView.ScrollY).ConvertPixelsToDp() - snapPadding;
            // An offset before the first item clamps to item 0 and one past the end clamps to
            // snapItemCount - 1; a count of 0 keeps the upper bound at 0.
            var item = Math.Clamp((int)Math.Round(offset / snapItemSize), 0, Math.Max(snapItemCount - 1, 0));
            // Example: padding 16 dp, item size 100 dp and item 3 give a target of 316 dp before
            // conversion to pixels.
            var target = Px(snapPadding + item * snapItemSize);
            ScrollToPixels(Horizontal ? target : 0, Horizontal ? 0 : target, true);
        }

        private static int Px(float dp) => (int)Math.Round(dp.ConvertDpToPixels());
    }
}
