// Stand-in for Android.Widget.AbsSeekBar.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public abstract partial class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
