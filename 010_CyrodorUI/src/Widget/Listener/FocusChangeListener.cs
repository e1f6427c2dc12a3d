/*
 * Routes focus changes from any number of views to one shared delegate, which receives the view
 * and whether it gained focus. Attach clears the previous set first, and Detach unhooks every
 * stored view and drops the delegate.
 */
using System;

using Android.Views;

using Java.Lang;

using Object = Java.Lang.Object;

namespace Cyrodor.UI.Widget.Listener
{
    public class FocusChangeListener : Object, View.IOnFocusChangeListener
    {
        private Action<View, bool> focusChangeDelegate;
        private View[] targets;

        /// <summary>
        /// targetViews may be empty. In that case nothing is hooked, but the delegate is still
        /// stored.
        /// </summary>
        public void Attach(Action<View, bool> focusDelegate, params View[] targetViews)
        {
            this.Detach();

            this.targets = targetViews;
            this.focusChangeDelegate = focusDelegate;
            foreach (var view in this.targets)
            {
                view.OnFocusChangeListener = this;
            }
        }

        public void Detach()
        {
            if (targets != null)
            {
                foreach (var view in this.targets)
                {
                    view.OnFocusChangeListener = null;
                }
                targets = null;
            }
            focusChangeDelegate = null;

        }

        public void OnFocusChange(View v, bool hasFocus)
        {
            this.focusChangeDelegate(v, hasFocus);
        }

        /// <summary>
        /// Disposing detaches from the views. Exceptions from Detach are swallowed so that disposal
        /// still reaches the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Detach();
                }
                catch { }
            }
            base.Dispose(disposing);
        }
    }
}
