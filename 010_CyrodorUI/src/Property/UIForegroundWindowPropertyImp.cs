/*
 * Configures a CyrodorLayerView layer. Touch pass-through goes straight to the view; the
 * status-bar flag is stored and applied as system UI visibility.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// A layer's touch pass-through (CyrodorLayerView) and whether it hides the status bar.
    /// </summary>
    public class UIForegroundWindowPropertyImp : DisposablePropertyImp<CyrodorLayerView>, IUIForegroundWindowPropertyImp
    {
        /// <summary>
        /// Stored so the getter reports the last assignment instead of decoding the native flags.
        /// </summary>
        private bool hideStatusBar;

        public ClickPassThrough ClickPassThrough
        {
            get => NativeView.ClickPassThrough;
            set => NativeView.ClickPassThrough = value;
        }

        public bool HideStatusBar
        {
            get => hideStatusBar;
            set
            {
                hideStatusBar = value;
                // Fullscreen hides the status bar while this view is shown; Visible clears the
                // flags.
                NativeView.SystemUiVisibility = value ? (StatusBarVisibility)SystemUiFlags.Fullscreen : (StatusBarVisibility)SystemUiFlags.Visible;
            }
        }
    }
}
