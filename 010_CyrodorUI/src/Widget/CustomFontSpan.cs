/*
 * A TypefaceSpan that sets a given Typeface object on the paint for both drawing and measuring, so
 * text is measured with the same font it is drawn with. Only the constructor that takes a family
 * and a typeface stores one; the others leave it null.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;

namespace Cyrodor.UI.Widget
{
    public class CustomFontSpan : TypefaceSpan
    {
        private readonly Typeface customType;

        public CustomFontSpan(Parcel src) : base(src)
        {
        }

        public CustomFontSpan(string family) : base(family)
        {
        }

        public CustomFontSpan(string family, Typeface type) :
            base(family)
        {
            customType = type;
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.SetTypeface(customType);
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            paint.SetTypeface(customType);
        }

        protected CustomFontSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
        }
    }
}
