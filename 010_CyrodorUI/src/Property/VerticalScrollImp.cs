/*
 * Vertical form of the scroll base: casts the native view to PercentScrollView, forwards the
 * enabled flag and scrolls to pixel offsets, either smoothly or at once.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class VerticalScrollImp : ScrollImpBase
    {
        public override bool ScrollEnabled
        {
            get => ScrollView.ScrollEnabled;
            set => ScrollView.ScrollEnabled = value;
        }

        /// <summary>
        /// Makes the base use ScrollY and the element's Top for snapping and element scrolling.
        /// </summary>
        protected override bool Horizontal => false;

        private PercentScrollView ScrollView => (PercentScrollView)NativeView;

        protected override void ScrollToPixels(int x, int y, bool smoothScroll)
        {
            if (smoothScroll)
                ScrollView.SmoothScrollTo(x, y);
            else
                ScrollView.ScrollTo(x, y);
        }
    }
}
