// Stand-in for AndroidX.RecyclerView.Widget.OrientationHelper: child extents along one axis, in pixels.
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public abstract partial class OrientationHelper : Java.Lang.Object
    {
        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager layoutManager) => new Axis(true);
        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager layoutManager) => new Axis(false);

        public abstract int StartAfterPadding { get; }
        public abstract int GetDecoratedStart(View view);
        public abstract int GetDecoratedEnd(View view);
        public int GetDecoratedMeasurement(View view) => GetDecoratedEnd(view) - GetDecoratedStart(view);

        private sealed class Axis : OrientationHelper
        {
            private readonly bool horizontal;

            public Axis(bool horizontal) { this.horizontal = horizontal; }

            /// <summary>
            /// Always 0 here; padding is not taken into account.
            /// </summary>
            public override int StartAfterPadding => 0;
            /// <summary>
            /// This uses the bare view edge, whereas the library also counts item decorations and
            /// margins.
            /// </summary>
            public override int GetDecoratedStart(View view) => horizontal ? view.Left : view.Top;
            public override int GetDecoratedEnd(View view) => horizontal ? view.Right : view.Bottom;
        }
    }
}
