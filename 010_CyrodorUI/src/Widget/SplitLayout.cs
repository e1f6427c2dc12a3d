/*
 * Lays out two child frames side by side: a main container at the left, and a detail container
 * that starts where the main one ends and stays Gone until shown. OnMeasure sets the main width,
 * CurrentWidth, to the full width when the detail is hidden and to WantedMainWidth otherwise, and
 * OnLayout then places the detail at x = CurrentWidth. WantedMainWidth comes from
 * SetLayoutOptions, using the screen's shorter side, or in Ratio mode is recomputed from the
 * measured width on each pass. While Animating is set, OnMeasure leaves CurrentWidth to the caller
 * and only makes the detail visible, so an animation can move the split.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cyrodor.UI.Behavior;

namespace Cyrodor.UI.Widget
{
    public class SplitLayout : FrameLayout
    {
        private SplitViewSizeOptions sizeOptions;
        private double viewRatio;

        /// <summary>
        /// Used when wrapping an existing Java object. Unlike the other constructors, it creates no
        /// child containers.
        /// </summary>
        public SplitLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public SplitLayout(Context context) : base(context)
        {
            CreateSubView(context);
        }

        public SplitLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            CreateSubView(context);
        }

        public SplitLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context,
                                                                                          attrs,
                                                                                          defStyleAttr)
        {
            CreateSubView(context);
        }

        public SplitLayout(Context context,
                           IAttributeSet attrs,
                           int defStyleAttr,
                           int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            CreateSubView(context);
        }

        /// <summary>
        /// The detail frame is added second, so it draws above the main frame where the two
        /// overlap.
        /// </summary>
        private void CreateSubView(Context context)
        {
            this.MainContainerView = new FrameLayout(context);
            this.DetailContainerView = new FrameLayout(context) { Visibility = ViewStates.Gone };

            this.AddView(this.MainContainerView);
            this.AddView(this.DetailContainerView);
        }

        public bool Animating { get; set; }

        public int CurrentWidth { get; set; }

        public ViewGroup DetailContainerView { get; private set; }

        public ViewGroup MainContainerView { get; private set; }

        public int WantedMainWidth { get; private set; }

        public void SetLayoutOptions(SplitViewSizeOptions options, double ratio)
        {
            this.viewRatio = ratio;
            this.sizeOptions = options;

            var metrics = this.Context.Resources.DisplayMetrics;

            // Example: a 1080 x 1920 screen with ratio 0.4 gives (int)(1080 * 0.4) = 432 pixels.
            this.WantedMainWidth = (int)(Math.Min(metrics.WidthPixels, metrics.HeightPixels) * this.viewRatio);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            this.MainContainerView.Layout(0,
                                          0,
                                          this.MainContainerView.MeasuredWidth,
                                          this.MainContainerView.MeasuredHeight);

            if (DetailContainerView.Visibility != ViewStates.Gone)
            {
                this.DetailContainerView.Layout(
                    this.CurrentWidth,
                    0,
                    this.CurrentWidth + this.DetailContainerView.MeasuredWidth,
                    this.DetailContainerView.MeasuredHeight);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var widthSize = MeasureSpec.GetSize(widthMeasureSpec);
            var heightSize = MeasureSpec.GetSize(heightMeasureSpec);

            if (this.sizeOptions == SplitViewSizeOptions.Ratio)
            {
                // In Ratio mode the width set in SetLayoutOptions is replaced on every measure.
                // For example, a width of 1000 at ratio 0.4 gives 400.
                this.WantedMainWidth = (int)(widthSize * this.viewRatio);
            }

            if (!this.Animating)
            {
                this.CurrentWidth = (this.DetailContainerView.Visibility == ViewStates.Gone)
                                        ? widthSize
                                        : this.WantedMainWidth;
            }
            else
            {
                if (this.DetailContainerView.Visibility != ViewStates.Visible)
                {
                    this.DetailContainerView.Visibility = ViewStates.Visible;
                }
            }

            this.MainContainerView.Measure(
                MeasureSpec.MakeMeasureSpec(this.CurrentWidth, MeasureSpecMode.Exactly),
                MeasureSpec.MakeMeasureSpec(heightSize, MeasureSpecMode.Exactly));

            // The detail is always measured to fill what WantedMainWidth leaves, even when hidden
            // or while CurrentWidth differs during animation.
            this.DetailContainerView.Measure(
                MeasureSpec.MakeMeasureSpec(widthSize - this.WantedMainWidth, MeasureSpecMode.Exactly),
                MeasureSpec.MakeMeasureSpec(heightSize, MeasureSpecMode.Exactly));

            SetMeasuredDimension(widthSize, heightSize);
        }
    }
}
