/*
 * A ScrollView that fills its viewport, hides both scroll bars, takes no touch input and sets its
 * own layout size to the screen or window size. Every constructor runs Initialize, which reads the
 * useRealScreenSize attribute when attributes are given. SizeToScreen runs when the view is
 * attached and again on each configuration change, so the size follows rotation. The view never
 * intercepts or consumes touch events, so it does not scroll by touch.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using static Android.OS.Build;
using static Android.Views.View;
using Java.Lang;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.Widget;
using Android.Graphics;
using Cyrodor.UI.Utils;
using static Cyrodor.UI.Widget.CollectionSnapHelper;

namespace Cyrodor.UI.Widget
{
    public class ConstantSizeLayout : ScrollView
    {
        public ConstantSizeLayout(Context context) : base(context)
        {
            Initialize(context);
        }

        public ConstantSizeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public ConstantSizeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs, defStyleAttr);
        }

        public ConstantSizeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs, defStyleAttr, defStyleRes);
        }

        public bool UseRealScreenSize { get; set; }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            //Don not pass the event to the children
            return false;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            SizeToScreen();
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            SizeToScreen();
        }

        private void Initialize(Context context, IAttributeSet attrs = null, int defStyleAttr = 0, int defStyleRes = 0)
        {
            // Styled attributes are read only when attrs is given; without them UseRealScreenSize
            // stays false.
            TypedArray typedArray = null;
            if (attrs != null)
                typedArray = context.Theme?.ObtainStyledAttributes(attrs, Resource.Styleable.ConstantSizeLayout, defStyleAttr, defStyleRes);
            // FillViewport stretches the content child to at least the view's own height.
            this.FillViewport = true;
            this.VerticalScrollBarEnabled = false;
            this.HorizontalScrollBarEnabled = false;
            this.UseRealScreenSize = typedArray != null && typedArray.GetBoolean(Resource.Styleable.ConstantSizeLayout_useRealScreenSize, false);
            // The typed array is recycled right after its single read, and only if it was
            // obtained.
            typedArray?.Recycle();
        }

        private void SizeToScreen()
        {
            // The window manager is fetched by its service name. Without it, or before the view
            // has layout parameters, nothing is resized.
            var windowManager = this.Context?.GetSystemService("window").JavaCast<IWindowManager>();
            if (windowManager != null && this.LayoutParameters != null)
            {
                DisplayMetrics displaymetrics = new DisplayMetrics();
                // Real metrics cover the whole physical display, including areas taken by system
                // bars.
                if (this.UseRealScreenSize)
                {
                    windowManager.DefaultDisplay?.GetRealMetrics(displaymetrics);
                    this.LayoutParameters.Width = displaymetrics.WidthPixels;
                    this.LayoutParameters.Height = displaymetrics.HeightPixels;
                    // This is the only branch that requests a new layout after changing the size.
                    this.RequestLayout();
                }
                else
                {
                    // On API level R and later, the size is the current window bounds minus the
                    // system bar insets, counted even while the bars are hidden. Example: a
                    // 1080x2400 window with a 63px top bar and a 126px bottom bar gives 1080x2211.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= (int)Android.OS.BuildVersionCodes.R)
                    {
                        var metrics = windowManager.CurrentWindowMetrics;
                        var insets = metrics.WindowInsets.GetInsetsIgnoringVisibility(WindowInsets.Type.SystemBars());
                        this.LayoutParameters.Width = metrics.Bounds.Width() - insets.Left - insets.Right;
                        this.LayoutParameters.Height = metrics.Bounds.Height() - insets.Top - insets.Bottom;
                    }
                    else
                    {
                        // Before API level R, the width comes from display metrics and the height
                        // from the configuration's screen height in dp, converted to pixels and
                        // rounded.
                        windowManager.DefaultDisplay?.GetMetrics(displaymetrics);
                        this.LayoutParameters.Width = displaymetrics.WidthPixels;
                        this.LayoutParameters.Height = (int)System.Math.Round(AndroidUtils.ConvertDpToPixels(this.Resources.Configuration.ScreenHeightDp));
                    }
                }
            }
        }
    }
}
