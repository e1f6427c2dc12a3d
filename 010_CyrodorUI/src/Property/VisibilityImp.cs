/*
 * Maps the platform-neutral visibility and opacity onto the Android view's Visibility and Alpha.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    public class VisibilityImp : DisposablePropertyImp<View>, IVisibilityPropertyImp
    {
        public float Opacity
        {
            get => NativeView.Alpha;
            // Alpha passes through unchanged; 0 is fully transparent and 1 fully opaque.
            set => NativeView.Alpha = value;
        }

        public Visibility Visibility
        {
            // Any native state other than Visible and Invisible reads as Gone, and any neutral
            // value other than those two writes Gone.
            get => NativeView.Visibility == ViewStates.Visible ? Visibility.Visible
                : NativeView.Visibility == ViewStates.Invisible ? Visibility.Invisible : Visibility.Gone;
            set => NativeView.Visibility = value == Visibility.Visible ? ViewStates.Visible
                : value == Visibility.Invisible ? ViewStates.Invisible : ViewStates.Gone;
        }
    }
}
