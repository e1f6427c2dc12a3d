// Stand-in for AndroidX.RecyclerView.Widget.SnapHelper: the recycler view it is attached to.
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public abstract partial class SnapHelper : RecyclerView.OnFlingListener
    {
        protected RecyclerView AttachedRecyclerView { get; private set; }

        /// <summary>
        /// Only stores the view; the library's version also registers its scroll and fling
        /// listeners and snaps at once.
        /// </summary>
        public virtual void AttachToRecyclerView(RecyclerView recyclerView) => AttachedRecyclerView = recyclerView;

        public abstract int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView);
        public abstract View FindSnapView(RecyclerView.LayoutManager layoutManager);
        public abstract int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);
        protected virtual RecyclerView.SmoothScroller CreateScroller(RecyclerView.LayoutManager layoutManager) => null;
    }
}
