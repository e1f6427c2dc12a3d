/*
 * Sends each touch on one view to a delegate whose boolean result tells Android whether the event
 * was consumed. Attach replaces any earlier binding, and Detach removes the listener from the view
 * and drops the delegate.
 */
using System;

using Android.Views;

using Java.Lang;

using Object = Java.Lang.Object;

namespace Cyrodor.UI.Widget.Listener
{
    public class TouchListener : Object, View.IOnTouchListener
    {
        View target;
        private Func<View, MotionEvent, bool> touchActionDelegate;

        public void Attach(View targetView, Func<View, MotionEvent, bool> touchDelegate)
        {
            Detach();

            this.target = targetView;
            this.touchActionDelegate = touchDelegate;

            this.target.SetOnTouchListener(this);
        }

        public void Detach()
        {
            if (target != null)
            {
                target.SetOnTouchListener(null);
                touchActionDelegate = null;
                target = null;
            }
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            return this.touchActionDelegate(v, e);
        }
    }
}
