/*
 * Reads the Android view id of an element; its native object must be a View, or the cast throws
 * InvalidCastException.
 */
using System;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Extension
{
    public static class INativePropertytExtension
    {
        public static Int32 GetID(this INativeProperty element)
        {
            var nativeElement = element.NativeElement;
            var view = (View)(object)nativeElement;
            return view.Id;
        }
    }
}
