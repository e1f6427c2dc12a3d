// Stand-in for Android.Text.Style.TypefaceSpan.
using System;
using Android.Runtime;

namespace Android.Text.Style
{
    public partial class TypefaceSpan : MetricAffectingSpan
    {
        public TypefaceSpan(string family) { Family = family; }
        /// <summary>
        /// Reads nothing from the parcel, so Family stays null.
        /// </summary>
        public TypefaceSpan(Android.OS.Parcel src) { }
        protected TypefaceSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Family { get; }
    }
}
