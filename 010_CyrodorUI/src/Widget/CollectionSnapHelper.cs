/*
 * Snaps a RecyclerView so that an item's start edge lines up with the list's start padding, and
 * picks how many items a fling skips from its velocity. FindTargetSnapPosition runs on a fling and
 * stores the velocity and the chosen position in fields. FindSnapView later reads those fields
 * through FindStartView, and CalculateDistanceToFinalSnap gives the offset from that view's
 * decorated start. AttachToRecyclerView must run first, because the recycler's size and maximum
 * fling velocity are read from the stored field. The layout manager is cast to
 * LinearLayoutManager.
 */
using System;
using System.Linq;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using View = Android.Views.View;

namespace Cyrodor.UI.Widget
{
    public class CollectionSnapHelper : LinearSnapHelper
    {
        /// <summary>
        /// Fallback divisor, used only when maxFlingStep is zero: each skipped item then costs a
        /// quarter of the recycler's maximum fling velocity.
        /// </summary>
        private const int DEFAULT_MAX_FLING_STEP_RATIO = 4;
        /// <summary>
        /// A maximum-velocity fling skips twice the number of items that fit in the viewport,
        /// capped at six items.
        /// </summary>
        private const int MAX_RECYCLER_DIMENSION_SKIP = 2;
        private const int MAX_TARGET_POSITION_SKIP = 6;

        private CollectionLinearSmoothScroller collectionSmoothScroller;
        /// <summary>
        /// Velocity along the scrolling axis from the last fling. While it is zero, FindStartView
        /// returns null.
        /// </summary>
        private int flingVelocity;
        /// <summary>
        /// Velocity needed per skipped item. It is recomputed from the first child on each fling
        /// and keeps its previous value when there is no child.
        /// </summary>
        private int maxFlingStep;
        private RecyclerView recyclerView;
        /// <summary>
        /// Position chosen by the last fling, clamped to the item range, which FindStartView turns
        /// into a view.
        /// </summary>
        private int snapPosition;

        public override void AttachToRecyclerView(RecyclerView aRecyclerView)
        {
            this.recyclerView = aRecyclerView;
            base.AttachToRecyclerView(aRecyclerView);
        }

        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
        {
            // Each component is zero on an axis the layout manager cannot scroll, so the snap
            // moves only along the scrolling axis.
            int[] result = new int[]
            {
                layoutManager.CanScrollHorizontally() ? this.DistanceToStart(targetView, OrientationHelper.CreateHorizontalHelper(layoutManager)): 0,
                layoutManager.CanScrollVertically() ? this.DistanceToStart(targetView, OrientationHelper.CreateVerticalHelper(layoutManager)) : 0
            };

            return result;
        }

        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            if (layoutManager.CanScrollHorizontally())
            {
                return this.FindStartView(layoutManager, OrientationHelper.CreateHorizontalHelper(layoutManager));
            }

            if (layoutManager.CanScrollVertically())
            {
                return this.FindStartView(layoutManager, OrientationHelper.CreateVerticalHelper(layoutManager));
            }

            return base.FindSnapView(layoutManager);
        }

        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY)
        {
            LinearLayoutManager linearLayout = (LinearLayoutManager)layoutManager;
            this.flingVelocity = layoutManager.CanScrollHorizontally() ? velocityX : velocityY;

            // A result of -1 means no item is fully visible. In that case the first partly visible
            // item is used and marked as truncated.
            int currentPosition = linearLayout.FindFirstCompletelyVisibleItemPosition();
            bool isFirstViewTruncated = false;
            if (currentPosition == -1)
            {
                isFirstViewTruncated = true;
                currentPosition = linearLayout.FindFirstVisibleItemPosition();
            }

            View firstView;
            firstView = layoutManager.GetChildAt(0);
            if (firstView != null)
            {
                int firstViewSize = layoutManager.CanScrollHorizontally() ? firstView.Width : firstView.Height;
                int recyclerDimension = layoutManager.CanScrollHorizontally() ? this.recyclerView.Width : this.recyclerView.Height;
                // Example: a 1000px recycler with 300px children gives floor(3.33) = 3, so the
                // divisor is min(3 * 2, 6) = 6. If the maximum fling velocity were 24000, each
                // skipped item would then cost 4000.
                int maxSkipStep = firstViewSize > 0 ? (int)System.Math.Floor(recyclerDimension / (float)firstViewSize) : 0;
                this.maxFlingStep = maxSkipStep > 0 ? this.recyclerView.MaxFlingVelocity / System.Math.Min(maxSkipStep * MAX_RECYCLER_DIMENSION_SKIP, MAX_TARGET_POSITION_SKIP) : 0;
            }

            // With a step of 4000, a velocity of 9000 gives 2 items forward. For a non-positive
            // velocity with a fully visible first item, -1 is added. Because integer division
            // truncates toward zero, -3000 gives 0 + -1 = -1, one item back.
            var diff = this.flingVelocity / (this.maxFlingStep != 0 ? this.maxFlingStep : this.recyclerView.MaxFlingVelocity / DEFAULT_MAX_FLING_STEP_RATIO) + (this.flingVelocity > 0 ? 0 : isFirstViewTruncated ? 0 : -1);
            // A slow forward fling on a truncated first item would give 0 and stay on the partly
            // hidden item, so it is moved one item forward.
            if (diff == 0 && this.flingVelocity > 0 && isFirstViewTruncated)
                diff++;

            this.snapPosition = currentPosition + diff;
            if (this.snapPosition < 0)
                this.snapPosition = 0;
            else if (this.snapPosition > linearLayout.ItemCount - 1)
                this.snapPosition = linearLayout.ItemCount - 1;

            return this.snapPosition;
        }

        protected override RecyclerView.SmoothScroller CreateScroller(RecyclerView.LayoutManager layoutManager)
        {
            // Only the latest scroller is kept. The previous one is disposed before the new one
            // replaces it.
            this.collectionSmoothScroller?.Dispose();
            return this.collectionSmoothScroller = new CollectionLinearSmoothScroller(this.recyclerView.Context);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.recyclerView = null;
                this.collectionSmoothScroller?.Dispose();
                this.collectionSmoothScroller = null;
            }

            base.Dispose(disposing);
        }

        private int DistanceToStart(View targetView, OrientationHelper helper)
        {
            return helper.GetDecoratedStart(targetView) - helper.StartAfterPadding;
        }

        private View FindStartView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
        {
            // Returns no snap view, and so no settling scroll, when there was no fling or when the
            // last item is already fully visible.
            if (this.flingVelocity == 0 || this.snapPosition == -1 || ((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition() == layoutManager.ItemCount - 1)
                return null;

            View closestView = layoutManager.FindViewByPosition(this.snapPosition);
            if (closestView == null)
                return null;

            // The target is kept while its end edge lies at least half its own size past the
            // origin. Otherwise the next item is used, unless the last item is already fully
            // visible.
            if (helper.GetDecoratedEnd(closestView) >= (helper.GetDecoratedMeasurement(closestView) / 2) && helper.GetDecoratedEnd(closestView) > 0)
                return closestView;
            else if (((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition() != layoutManager.ItemCount - 1)
                return layoutManager.FindViewByPosition(this.snapPosition + 1);

            return null;
        }

        private class CollectionLinearSmoothScroller : LinearSmoothScroller
        {
            private const int MAX_TIME_FOR_SCROLLING_MS = 350;
            private const int MIN_TIME_FOR_SCROLLING_MS = 1;

            public CollectionLinearSmoothScroller(Context context)
                : base(context)
            {
            }

            /// <summary>
            /// Both axes align the target's start with the start of the list.
            /// </summary>
            protected override int HorizontalSnapPreference => SnapToStart;

            protected override int VerticalSnapPreference => SnapToStart;

            protected override int CalculateTimeForScrolling(int dx)
            {
                // Clamps the base duration to between 1 and 350 ms, so even long distances settle
                // within 350 ms.
                return System.Math.Min(MAX_TIME_FOR_SCROLLING_MS, System.Math.Max(base.CalculateTimeForScrolling(dx), MIN_TIME_FOR_SCROLLING_MS));
            }
        }
    }
}
