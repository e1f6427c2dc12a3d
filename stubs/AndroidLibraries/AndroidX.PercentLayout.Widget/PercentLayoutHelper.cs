// Stand-in for AndroidX.PercentLayout.Widget.PercentLayoutHelper: before measuring, sizes each child with a percent from the parent's measure spec, and restores the child's own size after layout.
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;

namespace AndroidX.PercentLayout.Widget
{
    public partial class PercentLayoutHelper : Java.Lang.Object
    {
        private readonly ViewGroup host;
        private readonly Dictionary<View, (int Width, int Height)> originals = new Dictionary<View, (int, int)>();

        public PercentLayoutHelper(ViewGroup host) { this.host = host; }

        /// <summary>
        /// Attributes are ignored and a fresh info with both percents at -1 is always returned; the
        /// library reads the percent attributes and returns null when none are set.
        /// </summary>
        public static PercentLayoutInfo GetPercentLayoutInfo(Context context, IAttributeSet attrs) => new PercentLayoutInfo();

        /// <summary>
        /// The library reads both sizes from the typed array, defaulting to 0; this stub ignores
        /// the array and always sets 0.
        /// </summary>
        public static void FetchWidthAndHeight(ViewGroup.LayoutParams @params, TypedArray array, int widthAttr, int heightAttr)
        {
            @params.Width = 0;
            @params.Height = 0;
        }

        public void AdjustChildren(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = View.MeasureSpec.GetSize(widthMeasureSpec) - host.PaddingLeft - host.PaddingRight;
            var height = View.MeasureSpec.GetSize(heightMeasureSpec) - host.PaddingTop - host.PaddingBottom;
            for (var i = 0; i < host.ChildCount; i++)
            {
                var child = host.GetChildAt(i);
                if (child.LayoutParameters is not IPercentLayoutParams percentParams)
                    continue;
                var info = percentParams.PercentLayoutInfo;
                var lp = child.LayoutParameters;
                originals[child] = (lp.Width, lp.Height);
                if (info.WidthPercent >= 0)
                    lp.Width = (int)(width * info.WidthPercent);
                if (info.HeightPercent >= 0)
                    lp.Height = (int)(height * info.HeightPercent);
            }
        }

        /// <summary>
        /// Always false here; the library returns true when a percent-sized child measured too
        /// small and needs another pass.
        /// </summary>
        public bool HandleMeasuredStateTooSmall() => false;

        public void RestoreOriginalParams()
        {
            foreach (var original in originals)
            {
                original.Key.LayoutParameters.Width = original.Value.Width;
                original.Key.LayoutParameters.Height = original.Value.Height;
            }
            originals.Clear();
        }

        public partial class PercentLayoutInfo : Java.Lang.Object
        {
            public float WidthPercent { get; set; } = -1f;
            public float HeightPercent { get; set; } = -1f;
        }

        public partial interface IPercentLayoutParams : Android.Runtime.IJavaObject
        {
            PercentLayoutInfo PercentLayoutInfo { get; }
        }
    }
}
