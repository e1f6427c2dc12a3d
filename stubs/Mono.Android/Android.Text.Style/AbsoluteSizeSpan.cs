// Stand-in for Android.Text.Style.AbsoluteSizeSpan.
namespace Android.Text.Style
{
    public partial class AbsoluteSizeSpan : MetricAffectingSpan
    {
        /// <summary>
        /// Overrides neither paint update, so the size never reaches the text here.
        /// </summary>
        public AbsoluteSizeSpan(int size) : this(size, false) { }
        public AbsoluteSizeSpan(int size, bool dip) { Size = size; Dip = dip; }
        public int Size { get; }
        public bool Dip { get; }
    }
}
