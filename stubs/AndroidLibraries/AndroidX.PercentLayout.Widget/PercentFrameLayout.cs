// Stand-in for AndroidX.PercentLayout.Widget.PercentFrameLayout (its layout params carry a PercentLayoutInfo).
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.PercentLayout.Widget
{
    public partial class PercentFrameLayout : FrameLayout
    {
        public PercentFrameLayout(Context context) : base(context) { }

        public new partial class LayoutParams : FrameLayout.LayoutParams, PercentLayoutHelper.IPercentLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// Percent attributes in attrs are not read here, so both percents stay at -1, meaning
            /// unset.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }

            public PercentLayoutHelper.PercentLayoutInfo PercentLayoutInfo { get; } = new PercentLayoutHelper.PercentLayoutInfo();
        }
    }
}
