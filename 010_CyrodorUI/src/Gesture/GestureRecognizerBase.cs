/*
 * Base for recognizers attached to one element. The Enabled flag and SetView decide when the
 * platform subclass registers or unregisters native touch listeners, and subclass handlers report
 * touches through DoTouch, which raises OnTouch.
 */
using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Gesture
{
    /// <summary>
    /// Touch listening on one element's native view while enabled; the platform part turns native
    /// events into DoTouch calls.
    /// </summary>
    public abstract class GestureRecognizerBase : IGestureRecognizer
    {
        public bool Enabled
        {
            get => enabled;
            set
            {
                // Setting the same value does nothing, so register and unregister are never called
                // twice in a row from here.
                if (enabled == value)
                {
                    return;
                }
                enabled = value;
                if (enabled)
                {
                    RegisterTouchEvents();
                }
                else
                {
                    UnregisterTouchEvents();
                }
            }
        }

        public event Action<float, float> OnFling;

        public event Action<TouchEventArg> OnTouch;

        public void SetView(IUIElement element)
        {
            // Listeners come off the old view before it is replaced. This runs even when disabled
            // or before any view is set, so UnregisterTouchEvents must cope with nothing
            // registered.
            UnregisterTouchEvents();
            SetNativeView(element);
            if (enabled)
            {
                RegisterTouchEvents();
            }
        }

        public void Dispose()
        {
            // Subclass cleanup runs before the handlers are dropped.
            OnDispose();
            OnTouch = null;
            OnFling = null;
        }

        protected void DoTouch(TouchEventType type, Point point, bool isInside)
        {
            OnTouch?.Invoke(new TouchEventArg(type, point, isInside));
        }

        protected abstract void OnDispose();

        protected abstract void RegisterTouchEvents();

        protected abstract void SetNativeView(IUIElement element);

        protected abstract void UnregisterTouchEvents();

        private bool enabled = true;
    }
}
