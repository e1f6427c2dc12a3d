/*
 * Maps the accessibility label, accessibility inclusion and enabled state directly onto the native
 * Android View.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    public class AccessibilityImp : DisposablePropertyImp<View>, IAccessibilityPropertyImp
    {
        public string AccessibilityLabel
        {
            get => NativeView.ContentDescription;
            set => NativeView.ContentDescription = value;
        }

        public bool IsAccessibilityElement
        {
            // Auto and Yes both read as true and only No reads as false. Setting true writes Yes,
            // never Auto.
            get => NativeView.ImportantForAccessibility != ImportantForAccessibility.No;
            set => NativeView.ImportantForAccessibility = value ? ImportantForAccessibility.Yes : ImportantForAccessibility.No;
        }

        public bool Enabled
        {
            get => NativeView.Enabled;
            set => NativeView.Enabled = value;
        }
    }
}
