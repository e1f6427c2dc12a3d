using System;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Behavior
{
    /// <summary>
    /// Base for keyboard handling on a screen. Subclasses supply focus, dismissal and how the
    /// layout adjusts.
    /// </summary>
    public abstract class KeyboardBaseBehavior : IBehavior
    {
        private KeyboardAdjustMode adjustMode;

        /// <summary>
        /// When this view is visible, keyboard will request to adjust based on the bottom edge.
        /// </summary>
        /// <value>The height ajusting element.</value>
        public abstract IUIElement HeightAjustingElement { protected get; set; }

        /// <summary>
        /// Basically, “set this property to what you want and adjust according to it”.
        /// </summary>
        /// <value>The adjust mode.</value>
        public KeyboardAdjustMode AdjustMode
        {
            get { return adjustMode; }
            set
            {
                // The setter applies the mode immediately, even while paused.
                adjustMode = value;
                OnAdjustModeChange(adjustMode);
            }
        }

        /// <summary>
        ///  Controller instance this behavior is attached to.
        /// </summary>
        /// <value> Controller instance.</value>
        public IController Controller { get; set; }

        /// <summary>
        /// The delegate that is called when adjust scenario pops up and keyboard is about to be expnded or collapsed.
        /// Called with 'true' when it's about to be visible & 'false' when it's about to be invisible.
        /// </summary>
        public Action<bool> OnKeyboardVisibilityChanged { get; set; }

        public bool SkipNextAnimation { get; set; }

        public virtual void OnCreate()
        {
        }

        public virtual void Pause()
        {
            // The keyboard is dismissed on every pause so it does not stay open over the next
            // screen.
            DismissKeyboard();
        }

        public virtual void Resume()
        {
            // Reapplies the stored mode on every resume, not only when it changes.
            OnAdjustModeChange(adjustMode);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This behavior adds no bindings.
        /// </summary>
        public void DoBinding(Binding bindingView)
        {
        }

        public void PauseTransitionComplete()
        {
        }

        public void ResumeTransitionComplete()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Drops references so the controller and callbacks are not held after disposal.
                Controller = null;
                OnKeyboardVisibilityChanged = null;
            }
        }

        /// <summary>
        /// Dismisses the current focus and keyboard.
        /// </summary>
        public abstract void DismissKeyboard();

        /// <summary>
        /// Initializes the Behavior with the list of responders (controls that need to display keyboard).
        /// </summary>
        /// <param name="container">Container that nests responders.</param>
        /// <param name="responders">Responders in the corresponding order.</param>
        public abstract void Initialize(IUIElement container, params IUIElement[] responders);

        /// <summary>
        /// Invokes focus of particular control with keyboard visibility if behavior is initalized properly.
        /// </summary>
        /// <param name="responderIndex">Index of specific control that needs to be focused.</param>
        public abstract void ShowKeyboard(int responderIndex);

        protected abstract void OnAdjustModeChange(KeyboardAdjustMode adjustMode);
    }
}
