/*
 * Writes width and height into the view's existing layout params, one axis per call. ComputeSize
 * maps each mode to a pixel size or a layout constant. For a ConstraintLayout parent, the same
 * call also sets the edge constraint and, in percent mode, the percent fraction.
 */
using System;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Sizes a child placed by its X/Y: the view is pinned to the parent's top-left corner and
    /// gravity is not used.
    /// </summary>
    internal class AbsoluteLayoutImp : LayoutImp
    {
        public override void ComputeHeight(int height, float heightPercent, SizeMode heightMode)
        {
            var lp = NativeView.LayoutParameters;
            // Nothing is written until the parent has assigned layout params to the view.
            if (lp == null)
                return;
            lp.Height = ComputeSize(height, heightPercent, heightMode);
            if (lp is ConstraintLayout.LayoutParams clp)
            {
                // Without this, a ConstraintLayout child would have no vertical constraint.
                clp.TopToTop = ConstraintLayout.LayoutParams.ParentId;
                // The percent only takes effect when the height is MatchConstraint, which
                // ComputeSize returns for percents below 1.
                if (heightMode == SizeMode.Percent)
                    clp.MatchConstraintPercentHeight = heightPercent;
            }
            // Assigning the params back makes the view request a new layout; changing the object
            // alone does not.
            NativeView.LayoutParameters = lp;
        }

        public override void ComputeWidth(int width, float widthPercent, SizeMode widthMode)
        {
            var lp = NativeView.LayoutParameters;
            if (lp == null)
                return;
            lp.Width = ComputeSize(width, widthPercent, widthMode);
            if (lp is ConstraintLayout.LayoutParams clp)
            {
                clp.LeftToLeft = ConstraintLayout.LayoutParams.ParentId;
                if (widthMode == SizeMode.Percent)
                    clp.MatchConstraintPercentWidth = widthPercent;
            }
            NativeView.LayoutParameters = lp;
        }

        public override void ComputeHorizontalGravity(LayoutGravity horizontalLayoutGravity)
        {
        }

        public override void ComputeVerticalGravity(LayoutGravity verticalLayoutGravity)
        {
        }

        private static int ComputeSize(int size, float percent, SizeMode mode)
        {
            switch (mode)
            {
                case SizeMode.Fix:
                    // The converted value is rounded rather than truncated, so 10.6 becomes 11.
                    return (int)Math.Round(size.ConvertDpToPixels());
                case SizeMode.MatchParent:
                    return ViewGroup.LayoutParams.MatchParent;
                case SizeMode.Percent:
                    // A percent of 1 or more becomes MatchParent. A value such as 0.5 becomes
                    // MatchConstraint, and the caller stores the fraction on the params.
                    return percent >= 1f ? ViewGroup.LayoutParams.MatchParent : ConstraintLayout.LayoutParams.MatchConstraint;
                default:
                    // Any other mode wraps the content.
                    return ViewGroup.LayoutParams.WrapContent;
            }
        }
    }
}
