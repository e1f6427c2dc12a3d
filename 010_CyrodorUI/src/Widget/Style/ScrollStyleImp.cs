/*
 * Maps two scroll flags onto the native view. Hiding scroll bars disables both the vertical and
 * the horizontal bars. Overscroll is read back from the view, so any mode other than Never counts
 * as enabled. Only HideScrollBar is cached here.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public class ScrollStyleImp : UIElementStyleImp, IScrollStyleImplementor
    {
        private bool hideScrollBar;

        public bool HideScrollBar
        {
            get => hideScrollBar;
            set
            {
                hideScrollBar = value;
                NativeScroll.VerticalScrollBarEnabled = !value;
                NativeScroll.HorizontalScrollBarEnabled = !value;
            }
        }

        public bool OverscrollEnabled
        {
            get => NativeScroll.OverScrollMode != OverScrollMode.Never;
            set => NativeScroll.OverScrollMode = value ? OverScrollMode.Always : OverScrollMode.Never;
        }

        private View NativeScroll => (View)((INativeProperty)Element).NativeElement;
    }
}
