// Stand-in for AndroidX.RecyclerView.Widget.LinearSmoothScroller.
using Android.Content;

namespace AndroidX.RecyclerView.Widget
{
    public partial class LinearSmoothScroller : RecyclerView.SmoothScroller
    {
        public const int SnapToStart = -1;
        public const int SnapToEnd = 1;
        public const int SnapToAny = 0;

        public LinearSmoothScroller(Context context) { }

        protected virtual int HorizontalSnapPreference => SnapToAny;
        protected virtual int VerticalSnapPreference => SnapToAny;
        /// <summary>
        /// Returns the distance unchanged; the library converts it to milliseconds at a per-pixel
        /// speed.
        /// </summary>
        protected virtual int CalculateTimeForScrolling(int dx) => dx;
    }
}
