// Stand-in for AndroidX.Core.View.WindowInsetsCompat: the insets of each system bar type.
using System.Collections.Generic;
using AndroidX.Core.Graphics;

namespace AndroidX.Core.View
{
    public partial class WindowInsetsCompat : global::Java.Lang.Object
    {
        readonly Dictionary<int, Insets> insets = new Dictionary<int, Insets>();

        public WindowInsetsCompat(Dictionary<int, Insets> insetsByType) { insets = insetsByType; }

        public Insets GetInsets(int typeMask)
        {
            int left = 0, top = 0, right = 0, bottom = 0;
            foreach (var pair in insets)
            {
                if ((pair.Key & typeMask) == 0)
                    continue;
                left = System.Math.Max(left, pair.Value.Left);
                top = System.Math.Max(top, pair.Value.Top);
                right = System.Math.Max(right, pair.Value.Right);
                bottom = System.Math.Max(bottom, pair.Value.Bottom);
            }
            return Insets.Of(left, top, right, bottom);
        }

        public static partial class Type
        {
            public static int StatusBars() => 1;
            public static int NavigationBars() => 2;
            public static int CaptionBar() => 4;
            public static int SystemBars() => StatusBars() | NavigationBars() | CaptionBar();
        }
    }
}
