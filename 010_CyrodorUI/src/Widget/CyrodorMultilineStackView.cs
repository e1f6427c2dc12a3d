/*
 * Lays out visible children left to right and wraps to a new line when the next child would pass
 * the width inside the padding. Lines can be capped. Measuring and layout walk the children with
 * the same wrap rule. Measure marks children beyond the line cap Invisible, and the next measure
 * pass makes them Visible again before measuring them. Spacing values are in dp and are converted
 * to pixels each time they are used.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cyrodor.UI.Widget
{
    public class CyrodorMultilineStackView : FrameLayout
    {
        /// <summary>
        /// Measuring sets this to the tallest child of the line being built. Layout tracks its own
        /// line heights.
        /// </summary>
        private int mHeight;

        public CyrodorMultilineStackView(Context context) : base(context)
        {
        }

        public CyrodorMultilineStackView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// InteritemSpacing and LineSpacing are in dp. Lines set to 0 means no limit; otherwise a
        /// child that would start line Lines + 1 stops the placing.
        /// </summary>
        public int InteritemSpacing { get; set; }
        public int Lines { get; set; }
        public int LineSpacing { get; set; }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int parentTop = PaddingTop;

            int availableWidth = r - l - PaddingRight - PaddingLeft;

            int left = 0;
            int top = parentTop;
            int currentLine = 1;
            int lineHeight = 0;

            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;

                int width = child.MeasuredWidth;
                int height = child.MeasuredHeight;

                // The wrap test includes the spacing added after the previous child. For example,
                // with 300 px available and 140 px children spaced 10 px apart, the second child
                // ends at 290 and fits, but the third would start at 300 and wraps.
                if (left + width > availableWidth)
                {
                    currentLine++;

                    // Layout stops here, and the remaining children are not laid out again in this
                    // pass.
                    if (Lines != 0 && Lines < currentLine)
                    {
                        return;
                    }
                        
                    left = 0;
                    // lineHeight is the tallest child of the line just finished, so the next line
                    // starts below that child plus the line spacing.
                    top += lineHeight + GetPixels(LineSpacing);
                    lineHeight = 0;
                }

                // Children are aligned to the top of their line, not centred. Here left counts
                // from zero, and PaddingLeft is added only when the child is placed.
                child.Layout(left + PaddingLeft, top, left + PaddingLeft + width, top + height);
                lineHeight = Math.Max(lineHeight, height);
                left += width + GetPixels(InteritemSpacing);
            }
        }


        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int availableWidth = MeasureSpec.GetSize(widthMeasureSpec);
            int availableWidthWithoutPadding = availableWidth - PaddingLeft - PaddingRight;
            int availableHeight = MeasureSpec.GetSize(heightMeasureSpec);

            int childCount = ChildCount;
            int x = 0;
            int y = 0;
            int currentLine = 1;
            mHeight = 0;

            for (int i = 0; i < childCount; i++)
            {
                View child = GetChildAt(i);
                // A child that a previous line cap hid is made Visible so it can be measured and
                // placed again if it now fits. This also overrides any Invisible state set by
                // other code.
                if (child.Visibility == ViewStates.Invisible)
                {
                    child.Visibility = ViewStates.Visible;
                }

                if (child.Visibility == ViewStates.Gone)
                    continue;

                // MeasureChildWithMargins needs MarginLayoutParams, which the FrameLayout params
                // of the children provide.
                MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                int childWidth = child.MeasuredWidth;
                if (x + childWidth > availableWidthWithoutPadding)
                {
                    currentLine++;

                    if (Lines != 0 && Lines < currentLine)
                    {
                        // Children from i onward become Invisible and the loop ends, so mHeight
                        // keeps the height of the last line that is allowed.
                        HideRemainingChildren(i);
                        break;
                    }
                    
                    x = 0;
                    y += mHeight + GetPixels(LineSpacing);
                    mHeight = 0;
                }

                mHeight = Math.Max(mHeight, child.MeasuredHeight);
                x += childWidth + GetPixels(InteritemSpacing);
            }

            // Exactly keeps the given height, AtMost shrinks to the content, and Unspecified uses
            // the content. For example, two lines of 40 px with LineSpacing 8 dp at density 2 give
            // y 56 and height 96.
            // Padding is added only to a non-zero height, so an empty stack measures 0 tall. In
            // Exactly mode the given size already includes the padding.
            int contentHeight = y + mHeight;
            contentHeight += contentHeight > 0 ? (PaddingTop + PaddingBottom) : 0;
            MeasureSpecMode heightMode = MeasureSpec.GetMode(heightMeasureSpec);
            if (heightMode == MeasureSpecMode.AtMost)
            {
                if (contentHeight < availableHeight)
                {
                    availableHeight = contentHeight;
                }
            }
            else if (heightMode == MeasureSpecMode.Unspecified)
            {
                availableHeight = contentHeight;
            }

            SetMeasuredDimension(availableWidth, availableHeight);
        }

        /// <summary>
        /// The cast drops any fractional pixel from the dp conversion.
        /// </summary>
        private static int GetPixels(int dimension)
        {
            return (int) Utils.AndroidUtils.ConvertDpToPixels(dimension);
        }

        /// <summary>
        /// The children are set to Invisible rather than Gone so that the next measure pass
        /// recognises them and restores them.
        /// </summary>
        private void HideRemainingChildren(int firstChildNotFittingIndex)
        {
            for (int i = firstChildNotFittingIndex; i < ChildCount; i++)
                GetChildAt(i).Visibility = ViewStates.Invisible;
        }
    }
}
