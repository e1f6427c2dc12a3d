/*
 * Drives the Android soft keyboard for a fixed list of responder elements. Initialize stores the
 * responders, ShowKeyboard focuses one of them and asks the input method manager to show the
 * keyboard, and DismissKeyboard hides it for whichever responder holds focus. Visibility listeners
 * hear only of requests the system reports as done. The resize mode is applied to the window of
 * the activity held by the activity service.
 */
using Android.Views;
using Android.Views.InputMethods;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Behaviour
{
    /// <summary>
    /// The soft keyboard of the current activity: shows it for one of the responders, hides it, and
    /// sets whether the window resizes for it.
    /// </summary>
    public class KeyboardBehaviorAndroid : KeyboardBaseBehavior
    {
        public override IUIElement HeightAjustingElement { protected get; set; }

        public override void DismissKeyboard()
        {
            // The focused responder supplies the window token; with no responder focused, the
            // token passed is null.
            View focused = FocusedResponder();
            if (InputMethods.HideSoftInputFromWindow(focused?.WindowToken, HideSoftInputFlags.None))
            {
                OnKeyboardVisibilityChanged?.Invoke(false);
            }
            // Focus is cleared after hiding, so a later ShowKeyboard has to request focus again.
            focused?.ClearFocus();
        }

        public override void Initialize(IUIElement container, params IUIElement[] responders)
        {
            // A null list becomes empty, so ShowKeyboard and FocusedResponder never see null; the
            // container is not kept.
            this.responders = responders ?? new IUIElement[0];
        }

        public override void ShowKeyboard(int responderIndex)
        {
            // Indexes out of range and responders whose native element is not an Android View are
            // ignored without notice.
            if (responderIndex < 0 || responderIndex >= responders.Length || !(responders[responderIndex].NativeElement is View view))
            {
                return;
            }
            // Focus comes first, so the view is the focused one when the show request reaches the
            // input method manager.
            view.RequestFocus();
            if (InputMethods.ShowSoftInput(view, ShowFlags.Implicit))
            {
                OnKeyboardVisibilityChanged?.Invoke(true);
            }
        }

        protected override void OnAdjustModeChange(KeyboardAdjustMode adjustMode)
        {
            // Only AdjustResize resizes the window; every other mode maps to AdjustNothing, and
            // with no activity nothing changes.
            Activity?.Window.SetSoftInputMode(adjustMode == KeyboardAdjustMode.AdjustResize ? SoftInput.AdjustResize : SoftInput.AdjustNothing);
        }

        private View FocusedResponder()
        {
            foreach (IUIElement responder in responders)
            {
                if (responder.NativeElement is View view && view.IsFocused)
                {
                    return view;
                }
            }
            return null;
        }

        private global::Android.App.Activity Activity => ServiceLocator.GetService<IActivityService>().Activity;

        private InputMethodManager InputMethods => (InputMethodManager)global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.InputMethodService);

        private IUIElement[] responders = new IUIElement[0];
    }
}
