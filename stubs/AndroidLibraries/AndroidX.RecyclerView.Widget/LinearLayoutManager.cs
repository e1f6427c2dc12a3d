// Stand-in for AndroidX.RecyclerView.Widget.LinearLayoutManager: orientation and the first item position it shows (no viewport: every item is laid out).
using Android.Content;

namespace AndroidX.RecyclerView.Widget
{
    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        private int firstPosition;

        public LinearLayoutManager(Context context) { }
        /// <summary>
        /// reverseLayout is ignored; items are never laid out in reverse.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }

        public int Orientation { get; set; } = Vertical;
        public int InitialPrefetchItemCount { get; set; } = 2;

        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        public override bool CanScrollVertically() => Orientation == Vertical;

        public int FindFirstVisibleItemPosition() => ItemCount > 0 ? firstPosition : -1;
        public int FindFirstCompletelyVisibleItemPosition() => ItemCount > 0 ? firstPosition : -1;
        public int FindLastCompletelyVisibleItemPosition() => ItemCount - 1;

        /// <summary>
        /// The offset is ignored; only the position is kept.
        /// </summary>
        public void ScrollToPositionWithOffset(int position, int offset)
        {
            firstPosition = position;
            RecyclerView?.ScrolledTo(position, false);
        }

        public override void StartSmoothScroll(RecyclerView.SmoothScroller smoothScroller)
        {
            firstPosition = smoothScroller.TargetPosition;
            RecyclerView?.ScrolledTo(firstPosition, true);
        }
    }
}
