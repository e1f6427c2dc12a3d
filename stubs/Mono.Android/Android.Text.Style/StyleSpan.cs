// Stand-in for Android.Text.Style.StyleSpan.
namespace Android.Text.Style
{
    public partial class StyleSpan : MetricAffectingSpan
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; }
    }
}
