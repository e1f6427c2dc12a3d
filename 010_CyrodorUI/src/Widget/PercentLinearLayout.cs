/*
 * Makes a LinearLayout whose children can size themselves by percentages, using the AndroidX
 * PercentLayoutHelper. PercentLinearLayoutParams combine the usual linear params, including
 * weight, with the percent information that the helper reads. On measure the helper applies the
 * percentages, the base layout measures, and measuring runs again if a child reported being too
 * small. After layout the helper restores each child's original params, and disposing releases the
 * helper.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.PercentLayout.Widget;
using Java.Interop;
using static AndroidX.PercentLayout.Widget.PercentLayoutHelper;

namespace Cyrodor.UI.Widget
{
    public class PercentLinearLayout : LinearLayout
    {
        private PercentLayoutHelper percentLayoutHelper;

        public PercentLinearLayout(Context context) : base(context)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        /// <summary>
        /// Exported under the Java method name so that inflation gives each child
        /// PercentLinearLayoutParams, with its percent attributes read from XML.
        /// </summary>
        [Export("generateLayoutParams")]
        public LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            // Override to allow type-safe calls.
            return new PercentLinearLayoutParams(Context, attrs);
        }

        public PercentLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        public PercentLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        public PercentLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After dispose the helper field is null, so this view must not be measured or
                // laid out again.
                percentLayoutHelper.Dispose();
                percentLayoutHelper = null;
            }
            base.Dispose(disposing);
        }

        [Export("generateDefaultLayoutParams")]
        protected LayoutParams GenerateDefaultLayoutParams()
        {
            // Children added in code without params default to wrap_content in both directions,
            // with no percentages.
            return new PercentLinearLayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            percentLayoutHelper.RestoreOriginalParams();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            percentLayoutHelper.AdjustChildren(widthMeasureSpec, heightMeasureSpec);
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            if (percentLayoutHelper.HandleMeasuredStateTooSmall())
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            }
        }
    }

    /// <summary>
    /// Lets the helper find percent data on a LinearLayout child through IPercentLayoutParams,
    /// while keeping LinearLayout features such as weight.
    /// </summary>
    internal class PercentLinearLayoutParams : LinearLayout.LayoutParams, IPercentLayoutParams
    {
        /// <summary>
        /// Starts as an empty PercentLayoutInfo, so params built in code have no percentages set.
        /// </summary>
        public PercentLayoutInfo PercentLayoutInfo { get; } = new PercentLayoutInfo();

        public PercentLinearLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
        {
            // Replaced with the percent values parsed from the XML attributes.
            PercentLayoutInfo = GetPercentLayoutInfo(c, attrs);
        }

        public PercentLinearLayoutParams(ViewGroup.LayoutParams p) : base(p)
        {
        }

        public PercentLinearLayoutParams(ViewGroup.MarginLayoutParams source) : base(source)
        {
        }

        public PercentLinearLayoutParams(LinearLayout.LayoutParams source) : base(source)
        {
        }

        public PercentLinearLayoutParams(int width, int height) : base(width, height)
        {
        }

        public PercentLinearLayoutParams(int width, int height, float weight) : base(width, height, weight)
        {
        }

        /// <summary>
        /// FetchWidthAndHeight lets layout_width or layout_height be left out when a percentage
        /// gives that size, instead of failing on the missing attribute.
        /// </summary>
        protected override void SetBaseAttributes(Android.Content.Res.TypedArray a, int widthAttr, int heightAttr)
        {
            FetchWidthAndHeight(this, a, widthAttr, heightAttr);
        }
    }
}
