// Stand-in for Android.Text.Style.MetricAffectingSpan.
using System;
using Android.Runtime;

namespace Android.Text.Style
{
    public abstract partial class MetricAffectingSpan : CharacterStyle
    {
        protected MetricAffectingSpan() { }
        protected MetricAffectingSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Does nothing here, where Android declares it abstract.
        /// </summary>
        public virtual void UpdateMeasureState(TextPaint textPaint) { }
    }
}
