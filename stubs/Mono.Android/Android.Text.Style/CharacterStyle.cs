// Stand-in for Android.Text.Style.CharacterStyle.
using System;
using Android.Runtime;

namespace Android.Text.Style
{
    public abstract partial class CharacterStyle : Java.Lang.Object
    {
        protected CharacterStyle() { }
        protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Does nothing here, where Android declares it abstract.
        /// </summary>
        public virtual void UpdateDrawState(TextPaint tp) { }
    }
}
