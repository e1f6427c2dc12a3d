/*
 * Bridges the native View.Click event to an action that receives the owning element and the event
 * args. The parameterless overload wraps its action into the two-argument form, so both overloads
 * share one stored action and at most one event subscription.
 */
using System;
using Android.Views;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Runs the click action when the view is clicked; a new action replaces the previous one.
    /// </summary>
    public class ClickableImp : DisposablePropertyImp<View>, IClickablePropertyImp
    {
        private Action<IUIElement, EventArgs> clickAction;

        public bool EnableClick
        {
            get => NativeView.Clickable;
            set => NativeView.Clickable = value;
        }

        public void SetClickAction(Action clickAction)
        {
            // A null action stays null, so that the other overload detaches the handler.
            SetClickAction(clickAction == null ? null : (element, args) => clickAction());
        }

        public void SetClickAction(Action<IUIElement, EventArgs> clickAction)
        {
            // Unsubscribing first leaves exactly one subscription whatever came before; removing a
            // handler that is not attached has no effect.
            NativeView.Click -= OnClick;
            this.clickAction = clickAction;
            if (clickAction != null)
                NativeView.Click += OnClick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
            {
                // NativeView may already be null here. Detaching stops the view's event from
                // keeping this object reachable.
                NativeView.Click -= OnClick;
                clickAction = null;
            }
            base.Dispose(disposing);
        }

        private void OnClick(object sender, EventArgs e)
        {
            // Element is cast to IUIElement, so whatever element is assigned must implement that
            // interface.
            clickAction?.Invoke((IUIElement)Element, e);
        }
    }
}
