/*
 * Applies an element's margins, size mode and gravity to the ConstraintLayout.LayoutParams of its
 * native view. ComputeWidth and ComputeHeight set the margins, translate SizeMode into a dimension
 * and match-constraint settings, then reapply the matching gravity. The gravity methods replace
 * the view's parent constraints on one axis. Each public method does nothing when the view's
 * LayoutParameters are not ConstraintLayout.LayoutParams. Each one that proceeds writes lp back to
 * the view so the layout picks up the change.
 */
using System;
using Android.Content;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    internal class ConstraintLayoutImp : LayoutImp
    {
        public override void ComputeHeight(int height, float heightPercent, SizeMode heightMode)
        {
            if (this.NativeView.LayoutParameters is not ConstraintLayout.LayoutParams lp)
            {
                return;
            }

            // Margins are stored in dp on the element and converted to pixels, rounded to the
            // nearest int.
            lp.TopMargin = (int)Math.Round(this.Element.MarginTop.ConvertDpToPixels());
            lp.BottomMargin = (int)Math.Round(this.Element.MarginBottom.ConvertDpToPixels());
            switch (heightMode)
            {
                // MatchConstraint with spread makes the height fill the space between the view's
                // vertical constraints. ConstrainedHeight keeps it within them.
                case SizeMode.None:
                    lp.MatchConstraintDefaultHeight = ConstraintLayout.LayoutParams.MatchConstraintSpread;
                    lp.Height = ConstraintLayout.LayoutParams.MatchConstraint;
                    lp.ConstrainedHeight = true;
                    break;
                case SizeMode.Wrap:
                    // ConstrainedHeight false lets wrap content grow past the vertical constraints
                    // instead of being limited by them.
                    lp.Height = ViewGroup.LayoutParams.WrapContent;
                    lp.ConstrainedHeight = false;
                    break;
                case SizeMode.Fix:
                    lp.Height = (int)Math.Round(height.ConvertDpToPixels());
                    lp.ConstrainedHeight = false;
                    break;
                case SizeMode.Percent:
                    // A fraction of 1 or more becomes MatchParent, so 1.5 is treated like 1. Below
                    // 1, the height is that fraction of the parent, for example 0.5 for half.
                    if (heightPercent >= 1f)
                    {
                        lp.MatchConstraintPercentHeight = 1f;
                        lp.Height = ViewGroup.LayoutParams.MatchParent;
                        lp.ConstrainedHeight = false;
                    }
                    else
                    {
                        lp.MatchConstraintDefaultHeight = ConstraintLayout.LayoutParams.MatchConstraintPercent;
                        lp.MatchConstraintPercentHeight = heightPercent;
                        lp.Height = ConstraintLayout.LayoutParams.MatchConstraint;
                        lp.ConstrainedHeight = true;
                    }

                    break;
                case SizeMode.MatchParent:
                    lp.MatchConstraintPercentHeight = 1f;
                    lp.Height = ViewGroup.LayoutParams.MatchParent;
                    lp.ConstrainedHeight = false;
                    break;
                default:
                    // Margins have already been written to lp before an unknown mode throws here.
                    throw new ArgumentOutOfRangeException(nameof(heightMode), heightMode, null);
            }

            // Gravity is reapplied after sizing, using the element's current vertical gravity
            // rather than any argument.
            ComputeVerticalGravity(lp, this.Element.VerticalLayoutGravity);
            this.NativeView.LayoutParameters = lp;
        }

        public override void ComputeHorizontalGravity(LayoutGravity horizontalLayoutGravity)
        {
            // Gravity is read from Element.HorizontalLayoutGravity; the parameter is not
            // consulted.
            if (this.NativeView.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
            {
                ComputeHorizontalGravity(layoutParams, this.Element.HorizontalLayoutGravity);

                this.NativeView.LayoutParameters = layoutParams;
            }
        }

        public override void ComputeVerticalGravity(LayoutGravity verticalLayoutGravity)
        {
            // As with the horizontal overload, gravity comes from Element.VerticalLayoutGravity,
            // not the parameter.
            if (this.NativeView.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
            {
                ComputeVerticalGravity(layoutParams, this.Element.VerticalLayoutGravity);

                this.NativeView.LayoutParameters = layoutParams;
            }
        }

        public override void ComputeWidth(int width, float widthPercent, SizeMode widthMode)
        {
            if (this.NativeView.LayoutParameters is not ConstraintLayout.LayoutParams lp)
            {
                return;
            }

            lp.MarginStart = (int)Math.Round(this.Element.MarginLeft.ConvertDpToPixels());
            lp.MarginEnd = (int)Math.Round(this.Element.MarginRight.ConvertDpToPixels());

            switch (widthMode)
            {
                case SizeMode.None:
                    lp.MatchConstraintDefaultWidth = ConstraintLayout.LayoutParams.MatchConstraintSpread;
                    lp.Width = ConstraintLayout.LayoutParams.MatchConstraint;
                    lp.ConstrainedWidth = true;
                    break;
                case SizeMode.Wrap:
                    lp.Width = ViewGroup.LayoutParams.WrapContent;
                    lp.ConstrainedWidth = false;
                    break;
                case SizeMode.Fix:
                    lp.Width = (int)Math.Round(width.ConvertDpToPixels());
                    lp.ConstrainedWidth = false;
                    break;
                case SizeMode.Percent:
                    // Same threshold as the height: 1 or more gives MatchParent; for example, 0.25
                    // gives a quarter of the parent width.
                    if (widthPercent >= 1f)
                    {
                        lp.MatchConstraintPercentWidth = 1f;
                        lp.Width = ViewGroup.LayoutParams.MatchParent;
                        lp.ConstrainedWidth = false;
                    }
                    else
                    {
                        lp.MatchConstraintDefaultWidth = ConstraintLayout.LayoutParams.MatchConstraintPercent;
                        lp.MatchConstraintPercentWidth = widthPercent;
                        lp.Width = ConstraintLayout.LayoutParams.MatchConstraint;
                        lp.ConstrainedWidth = true;
                    }

                    break;
                case SizeMode.MatchParent:
                    lp.MatchConstraintPercentWidth = 1f;
                    lp.Width = ViewGroup.LayoutParams.MatchParent;
                    lp.ConstrainedWidth = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(widthMode), widthMode, null);
            }

            // Gravity is reapplied after sizing so the left and right anchors match the element's
            // current horizontal gravity.
            ComputeHorizontalGravity(lp, this.Element.HorizontalLayoutGravity);
            this.NativeView.LayoutParameters = lp;
        }

        protected void ComputeHorizontalGravity(ConstraintLayout.LayoutParams lp, LayoutGravity horizontalLayoutGravity)
        {
            // None leaves every existing horizontal constraint in place, including ones set
            // elsewhere.
            if (horizontalLayoutGravity == LayoutGravity.None)
            {
                return;
            }

            // All four left and right anchors are cleared first, so switching from Start to End
            // leaves no stale left anchor.
            lp.RightToRight = ConstraintLayout.LayoutParams.Unset;
            lp.RightToLeft = ConstraintLayout.LayoutParams.Unset;
            lp.LeftToLeft = ConstraintLayout.LayoutParams.Unset;
            lp.LeftToRight = ConstraintLayout.LayoutParams.Unset;

            switch (horizontalLayoutGravity)
            {
                // Anchoring both sides to the parent centers the view. Start and End anchor only
                // the left or right edge, so they map to left and right even in right-to-left
                // layouts.
                case LayoutGravity.Center:
                    lp.RightToRight = ConstraintLayout.LayoutParams.ParentId;
                    lp.LeftToLeft = ConstraintLayout.LayoutParams.ParentId;
                    break;
                case LayoutGravity.Start:
                    lp.LeftToLeft = ConstraintLayout.LayoutParams.ParentId;
                    break;
                case LayoutGravity.End:
                    lp.RightToRight = ConstraintLayout.LayoutParams.ParentId;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(horizontalLayoutGravity), horizontalLayoutGravity, null);
            }
        }

        protected void ComputeVerticalGravity(ConstraintLayout.LayoutParams lp, LayoutGravity verticalLayoutGravity)
        {
            // None keeps the existing top and bottom constraints untouched.
            if (verticalLayoutGravity == LayoutGravity.None)
            {
                return;
            }

            // Clearing all four vertical anchors first prevents an earlier gravity from pinning
            // the opposite edge.
            lp.TopToTop = ConstraintLayout.LayoutParams.Unset;
            lp.TopToBottom = ConstraintLayout.LayoutParams.Unset;
            lp.BottomToBottom = ConstraintLayout.LayoutParams.Unset;
            lp.BottomToTop = ConstraintLayout.LayoutParams.Unset;

            switch (verticalLayoutGravity)
            {
                // Center anchors top and bottom to the parent; Start pins only the top and End
                // only the bottom. Any value outside these and None throws.
                case LayoutGravity.Center:
                    lp.TopToTop = ConstraintLayout.LayoutParams.ParentId;
                    lp.BottomToBottom = ConstraintLayout.LayoutParams.ParentId;
                    break;
                case LayoutGravity.Start:
                    lp.TopToTop = ConstraintLayout.LayoutParams.ParentId;
                    break;
                case LayoutGravity.End:
                    lp.BottomToBottom = ConstraintLayout.LayoutParams.ParentId;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(verticalLayoutGravity), verticalLayoutGravity, null);
            }
        }
    }
}
