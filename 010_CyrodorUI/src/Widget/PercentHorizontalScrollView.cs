/*
 * Makes a HorizontalScrollView that supports percentage sizes for its child through the AndroidX
 * PercentLayoutHelper, and lets user scrolling be switched off. Params created from XML and by
 * default are PercentFrameLayout.LayoutParams, which the helper can read. Each measure pass first
 * resizes the children from their percentages, then measures, and measures again if the helper
 * reports a child that came out too small. Each layout pass then restores the original params.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.PercentLayout.Widget;
using Java.Interop;

namespace Cyrodor.UI.Widget
{
    public class PercentHorizontalScrollView : HorizontalScrollView
    {
        /// <summary>
        /// When false, touches are neither intercepted nor consumed here, so they go to the
        /// children or back to the parent instead of scrolling.
        /// </summary>
        public bool ScrollEnabled { get; set; } = true;
        
        private readonly PercentLayoutHelper percentLayoutHelper;

        public PercentHorizontalScrollView(Context context) : base(context)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        /// <summary>
        /// Export binds this method to the Java generateLayoutParams(AttributeSet), so inflated
        /// children get params that carry their percent attributes.
        /// </summary>
        [Export("generateLayoutParams")]
        public FrameLayout.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            // Override to allow type-safe calls.
            return new PercentFrameLayout.LayoutParams(Context, attrs);
        }

        public PercentHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        public PercentHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        public PercentHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            percentLayoutHelper = new PercentLayoutHelper(this);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // The && stops early: when scrolling is off, the base method is not called at all, so
            // no drag is tracked.
            return ScrollEnabled && base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return ScrollEnabled && base.OnTouchEvent(e);
        }

        [Export("generateDefaultLayoutParams")]
        protected FrameLayout.LayoutParams GenerateDefaultLayoutParams()
        {
            return new PercentFrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // Restoring after layout undoes the percentage adjustments, so the next measure starts
            // again from the declared values.
            percentLayoutHelper.RestoreOriginalParams();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            percentLayoutHelper.AdjustChildren(widthMeasureSpec, heightMeasureSpec);
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // The helper returns true when it changed the params of a child that measured too
            // small, and that change needs a second measure with the same specs.
            if (percentLayoutHelper.HandleMeasuredStateTooSmall())
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            }
        }
    }
}
