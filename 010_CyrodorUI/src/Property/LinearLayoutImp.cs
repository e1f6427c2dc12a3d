/*
 * Writes one child's margins, size and gravity into its LinearLayout params, converting dp values
 * to rounded pixels. Width and height are computed separately. The Orientation set on this object
 * decides which axis runs along the stack and which gravity call takes effect. When the params
 * also carry percent info, the percent field is set, or cleared to -1, together with the pixel
 * size. Views whose params are not LinearLayout params are skipped silently.
 */
using System;
using Android.Views;
using Android.Widget;
using static AndroidX.PercentLayout.Widget.PercentLayoutHelper;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Orientation = Cyrodor.UI.Property.Interface.Orientation;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Lays a child out in a stack (PercentLinearLayout). Along the stack's orientation a size
    /// mode of None takes the remaining space (weight 1); across it, gravity places the child.
    /// Margins are written with the size.
    /// </summary>
    internal class LinearLayoutImp : LayoutImp, ILinearLayoutProperty
    {
        /// <summary>
        /// Must match the parent stack's orientation; it is not read from the native parent.
        /// </summary>
        public Orientation Orientation { get; set; }

        public override void ComputeHeight(int height, float heightPercent, SizeMode heightMode)
        {
            if (NativeView.LayoutParameters is not LinearLayout.LayoutParams lp)
                return;
            lp.TopMargin = (int)Math.Round(Element.MarginTop.ConvertDpToPixels());
            lp.BottomMargin = (int)Math.Round(Element.MarginBottom.ConvertDpToPixels());
            // Height runs along the stack only in a vertical stack.
            lp.Height = ComputeSize(lp, height, heightMode, Orientation == Orientation.Vertical);
            if (lp is IPercentLayoutParams percentParams)
                percentParams.PercentLayoutInfo.HeightPercent = heightMode == SizeMode.Percent ? heightPercent : -1f;
            NativeView.LayoutParameters = lp;
        }

        public override void ComputeWidth(int width, float widthPercent, SizeMode widthMode)
        {
            if (NativeView.LayoutParameters is not LinearLayout.LayoutParams lp)
                return;
            lp.LeftMargin = (int)Math.Round(Element.MarginLeft.ConvertDpToPixels());
            lp.RightMargin = (int)Math.Round(Element.MarginRight.ConvertDpToPixels());
            lp.Width = ComputeSize(lp, width, widthMode, Orientation == Orientation.Horizontal);
            if (lp is IPercentLayoutParams percentParams)
                percentParams.PercentLayoutInfo.WidthPercent = widthMode == SizeMode.Percent ? widthPercent : -1f;
            NativeView.LayoutParameters = lp;
        }

        public override void ComputeHorizontalGravity(LayoutGravity horizontalLayoutGravity)
        {
            // Horizontal placement applies only across a vertical stack, so it is ignored in a
            // horizontal one.
            if (Orientation == Orientation.Vertical)
                SetGravity(horizontalLayoutGravity, GravityFlags.Left, GravityFlags.CenterHorizontal, GravityFlags.Right);
        }

        public override void ComputeVerticalGravity(LayoutGravity verticalLayoutGravity)
        {
            // Vertical placement likewise applies only across a horizontal stack.
            if (Orientation == Orientation.Horizontal)
                SetGravity(verticalLayoutGravity, GravityFlags.Top, GravityFlags.CenterVertical, GravityFlags.Bottom);
        }

        private void SetGravity(LayoutGravity gravity, GravityFlags start, GravityFlags center, GravityFlags end)
        {
            // None keeps any gravity set earlier.
            if (gravity == LayoutGravity.None || NativeView.LayoutParameters is not LinearLayout.LayoutParams lp)
                return;
            // Any value other than Start and Center maps to the end flag.
            lp.Gravity = gravity == LayoutGravity.Start ? start : gravity == LayoutGravity.Center ? center : end;
            NativeView.LayoutParameters = lp;
        }

        /// <summary>
        /// Returns the pixel value for the params' width or height; alongStack changes only the
        /// None case. Example: None in a vertical stack sets Weight 1 and returns 0 for the height,
        /// while for the width it returns MatchParent.
        /// </summary>
        private static int ComputeSize(LinearLayout.LayoutParams lp, int size, SizeMode mode, bool alongStack)
        {
            switch (mode)
            {
                case SizeMode.None:
                    if (!alongStack)
                        return ViewGroup.LayoutParams.MatchParent;
                    // The weight is written into lp as a side effect; the other modes leave
                    // whatever weight is already there.
                    lp.Weight = 1f;
                    return 0;
                case SizeMode.Fix:
                    return (int)Math.Round(size.ConvertDpToPixels());
                case SizeMode.MatchParent:
                    return ViewGroup.LayoutParams.MatchParent;
                case SizeMode.Percent:
                    // Zero pixels; the real size comes from the percent info that the caller sets
                    // next.
                    return 0;
                default:
                    // Any other mode wraps the content.
                    return ViewGroup.LayoutParams.WrapContent;
            }
        }
    }
}
