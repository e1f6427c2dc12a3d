/*
 * A RecyclerView subclass that reports scroll offsets by summing the recorded sizes of every item
 * before the first attached child, plus how far that child has moved past the edge. Each layout
 * pass records the height and width of every attached child, keyed by layout position. The offset
 * methods refresh those records before summing. Positions that were never recorded add zero, so
 * offsets stay low until those items have been laid out once.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Cyrodor.UI.Widget
{

    public class RecyclerViewAccurateOffset : AndroidX.RecyclerView.Widget.RecyclerView
    {
        /// <summary>
        /// Entries remain after children are recycled, so sizes seen earlier still count once those
        /// items scroll away.
        /// </summary>
        private readonly IDictionary<int, int> childHeights = new Dictionary<int, int>();
        private readonly IDictionary<int, int> childWidths = new Dictionary<int, int>();

        public RecyclerViewAccurateOffset(Context context) : base(context)
        {
        }

        public RecyclerViewAccurateOffset(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RecyclerViewAccurateOffset(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }


        public override int ComputeHorizontalScrollOffset()
        {
            // With no attached children there is nothing to measure, so the offset is zero.
            if (this.ChildCount == 0)
            {
                return 0;
            }

            View firstChild = this.GetChildAt(0);
            int firstChildPosition = GetChildLayoutPosition(firstChild);
            StoreChildSizes();
            // A negative X is the part of the first child scrolled past the left edge; for
            // example, an X of -30 adds 30.
            int scrollOffset = (int)(-firstChild.GetX());
            
            for (int i = 0; i < firstChildPosition; i++)
            {
                // For unrecorded positions, TryGetValue leaves childWidth at 0. For example,
                // widths 100 and 120 at positions 0 and 1, with the first child at position 2 and
                // X -30, give 250.
                childWidths.TryGetValue(i, out var childWidth);
                scrollOffset += childWidth;
            }

            return scrollOffset;
        }
        
        public override int ComputeVerticalScrollOffset()
        {
            if (this.ChildCount == 0)
            {
                return 0;
            }

            View firstChild = this.GetChildAt(0);
            int firstChildPosition = GetChildLayoutPosition(firstChild);
            StoreChildSizes();
            int scrollOffset = (int)(-firstChild.GetY());
            
            for (int i = 0; i < firstChildPosition; i++)
            {
                childHeights.TryGetValue(i, out var childHeight);
                scrollOffset += childHeight;
            }

            return scrollOffset;
        }

        protected RecyclerViewAccurateOffset(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // Recording sizes after every layout keeps later offset queries in line with current
            // measurements.
            StoreChildSizes();
        }

        private void StoreChildSizes()
        {
            for (var i = 0; i < this.ChildCount; i++)
            {
                var child = this.GetChildAt(i);
                // Each write overwrites any earlier size for the same position, so the latest
                // measurement wins.
                var position = GetChildLayoutPosition(child);

                childHeights[position] = child.Height;
                childWidths[position] = child.Width;
            }
        }
    }
}
