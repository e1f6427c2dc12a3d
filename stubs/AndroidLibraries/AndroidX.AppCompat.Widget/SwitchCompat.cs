// Stand-in for AndroidX.AppCompat.Widget.SwitchCompat: a checked state and thumb/track tints.
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    public partial class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { Clickable = true; }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }

        public ColorStateList ThumbTintList { get; set; }
        public ColorStateList TrackTintList { get; set; }
    }
}
