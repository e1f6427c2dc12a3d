/*
 * Header layout that gives its left and right containers equal widths before the normal constraint
 * measuring. Each measure pass sizes both native views without limits, then sets both layout
 * widths to the larger result.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using Math = System.Math;
using Object = Java.Lang.Object;
using View = Android.Views.View;

namespace Cyrodor.UI.Controller
{
    public class HeaderLayout : ConstraintLayout, IHeaderNativeElement
    {
        private IUIElement rightContainer;

        public HeaderLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public HeaderLayout(Context context) : base(context)
        {
        }

        public HeaderLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public HeaderLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public IUIElement LeftContainer { get; set; }

        public IUIElement RightContainer
        {
            get { return rightContainer; }
            // Each assignment adds a one-pixel-wide, full-height child view with a fixed id to the
            // new container's native view, so that native view must be a ViewGroup.
            set
            {
                rightContainer = value;
                RightView.AddView(new View(Context)
                {
                    Id = 0x7FFFFFF5
                }, new ViewGroup.LayoutParams(1, ViewGroup.LayoutParams.MatchParent));
            }
        }

        private View LeftView
        {
            // Both helpers cast their container to INativeProperty and unwrap its native view.
            // They are used only when both containers are set.
            get { return (View)((INativeProperty)LeftContainer).NativeElement; }
        }

        private ViewGroup RightView
        {
            get { return (ViewGroup)((INativeProperty)RightContainer).NativeElement; }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if ((LeftContainer != null) && (RightContainer != null))
            {
                LeftView.Measure(MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                RightView.Measure(MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                // Example: the left view measures 48 and the right 96, so both are set to 96. If
                // both measure 0, the existing widths stay.
                int width = Math.Max(LeftView.MeasuredWidth, RightView.MeasuredWidth);
                if (width != 0)
                {
                    LeftView.LayoutParameters.Width = width;
                    RightView.LayoutParameters.Width = width;
                }
            }
            // Runs after the width changes, so the constraint pass uses the equalized widths.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
