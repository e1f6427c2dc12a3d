/*
 * Feeds an Android View's touch events into GestureRecognizerBase. SetNativeView takes the View
 * from the element's native property, and RegisterTouchEvents and UnregisterTouchEvents attach and
 * detach the Touch handler, doing nothing while no View is set. Each event's position is converted
 * from pixels to dp. Down is always reported as inside, while Up, Move and Cancel are tested
 * against the View's size in dp; other actions are ignored.
 */
using System;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Gesture;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Android.Views;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Widget
{
    public class GestureRecognizerAndroid : GestureRecognizerBase
    {
        private View view;

        protected override void OnDispose()
        {
            // The handler is detached while the View is still known, since it cannot be removed
            // after the reference is cleared.
            UnregisterTouchEvents();
            view = null;
        }

        protected override void RegisterTouchEvents()
        {
            if (view != null)
            {
                view.Touch += OnTouchEvent;
            }
        }

        protected override void SetNativeView(IUIElement element)
        {
            // The cast throws for an element that is not an INativeProperty; a null element, or a
            // native element that is not a View, leaves view null.
            view = ((INativeProperty)element)?.NativeElement as View;
        }

        protected override void UnregisterTouchEvents()
        {
            if (view != null)
            {
                view.Touch -= OnTouchEvent;
            }
        }

        private void ExecuteTouch(TouchEventType type, Point point)
        {
            // The bounds start at 0,0 and use the View's size in dp rounded to whole units, the
            // same space as the converted event point.
            var touchArea = new Rectangle(0.0f, 0.0f, (float)Math.Round(AndroidUtils.ConvertPixelsToDp(view.Width)),
                (float)Math.Round(AndroidUtils.ConvertPixelsToDp(view.Height)));
            var isInside = touchArea.IsPointInside(point);
            DoTouch(type, point, isInside);
        }

        private void OnTouchEvent(object sender, View.TouchEventArgs e)
        {
            OnTouchListener(e.Event);
        }

        private void OnTouchListener(MotionEvent e)
        {
            var point = new Point(AndroidUtils.ConvertPixelsToDp(e.GetX()), AndroidUtils.ConvertPixelsToDp(e.GetY()));

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    DoTouch(TouchEventType.TouchDown, point, true);
                    break;
                case MotionEventActions.Up:
                    ExecuteTouch(TouchEventType.TouchUp, point);
                    break;
                case MotionEventActions.Move:
                    ExecuteTouch(TouchEventType.TouchMoved, point);
                    break;
                case MotionEventActions.Cancel:
                    ExecuteTouch(TouchEventType.TouchCancelled, point);
                    break;
            }
        }
    }
}
