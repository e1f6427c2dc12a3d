// Stand-in for AndroidX.ConstraintLayout.Widget.Barrier.
using Android.Content;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class Barrier : ConstraintHelper
    {
        public const int Left = 0;
        public const int Right = 1;
        public const int Top = 2;
        public const int Bottom = 3;
        public const int Start = 5;
        public const int End = 6;

        public Barrier(Context context) : base(context) { }

        public int Type { get; set; }
    }
}
