// Stand-in for Android.Views.InputMethods.InputMethodManager: keeps whether the soft keyboard is
// shown and for which view.
using Android.OS;
using Android.Views;

namespace Android.Views.InputMethods
{
    public sealed partial class InputMethodManager : Java.Lang.Object
    {
        public bool IsAcceptingText { get; private set; }

        public View ServedView { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            // Ignores the flags and always reports success.
            ServedView = view;
            IsAcceptingText = true;
            return true;
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            bool wasShown = IsAcceptingText;
            IsAcceptingText = false;
            ServedView = null;
            return wasShown;
        }
    }
}
