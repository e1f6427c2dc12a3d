/*
 * Makes a ConstraintLayout whose touch handling follows the ClickPassThrough property. The layer
 * can claim every touch, report a touch as handled only when its own dispatch handled it, or
 * decline every touch without passing it to its children.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;

namespace Cyrodor.UI.Widget
{
    public class CyrodorLayerView : ConstraintLayout
    {
        public CyrodorLayerView(Context context) : base(context)
        {
        }

        public CyrodorLayerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CyrodorLayerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public Property.Interface.ClickPassThrough ClickPassThrough { get; set; }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            switch (ClickPassThrough)
            {
                // None still passes the event to the children but always returns true, so the
                // event never reaches views behind this layer.
                case Property.Interface.ClickPassThrough.None:
                    base.DispatchTouchEvent(e);
                    return true;
                case Property.Interface.ClickPassThrough.WhenEmpty:
                    return base.DispatchTouchEvent(e);
                // Always skips the children entirely, and returning false lets the parent offer
                // the touch to other views.
                case Property.Interface.ClickPassThrough.Always:
                    return false;
            }

            throw new ArgumentOutOfRangeException();
        }
    }
}
