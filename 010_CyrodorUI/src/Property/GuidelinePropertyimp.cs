/*
 * Sets a ConstraintLayout Guideline's position and orientation. Every property is write-only and
 * is applied to the native Guideline immediately.
 */
using System;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Places a Guideline at a margin (dp) from the start or end of its ConstraintLayout, or at a
    /// percent of it.
    /// </summary>
    public class GuidelinePropertyimp : DisposablePropertyImp<Guideline>, IGuidelinePropertyImp
    {
        public int BeginMargin
        {
            // Math.Round rounds halves to even, so a converted 7.5 becomes 8 and 8.5 also becomes
            // 8.
            set => NativeView.SetGuidelineBegin((int)Math.Round(value.ConvertDpToPixels()));
        }

        public int EndMargin
        {
            set => NativeView.SetGuidelineEnd((int)Math.Round(value.ConvertDpToPixels()));
        }

        public Orientation Orientation
        {
            set
            {
                // Reuses existing ConstraintLayout params so other constraints are kept; new
                // wrap-content params are made only when there are none.
                var lp = NativeView.LayoutParameters as ConstraintLayout.LayoutParams
                         ?? new ConstraintLayout.LayoutParams(ConstraintLayout.LayoutParams.WrapContent, ConstraintLayout.LayoutParams.WrapContent);
                lp.Orientation = value == Orientation.Horizontal ? ConstraintLayout.LayoutParams.Horizontal : ConstraintLayout.LayoutParams.Vertical;
                // Assigning the params back makes the orientation take effect on the next layout.
                NativeView.LayoutParameters = lp;
            }
        }

        public float PercentMargin
        {
            // The value is a fraction of the parent, so 0.25 places the guideline a quarter of the
            // way across.
            set => NativeView.SetGuidelinePercent(value);
        }
    }
}
