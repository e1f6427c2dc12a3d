// Stand-in for AndroidX.RecyclerView.Widget.LinearSnapHelper: snaps the child nearest the centre.
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class LinearSnapHelper : SnapHelper
    {
        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView) => new int[2];
        /// <summary>
        /// Returns the first child rather than the child nearest the centre, and the distance is
        /// always zero.
        /// </summary>
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager) => layoutManager.ChildCount > 0 ? layoutManager.GetChildAt(0) : null;
        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => -1;
    }
}
