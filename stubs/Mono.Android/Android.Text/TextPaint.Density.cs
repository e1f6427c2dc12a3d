// Stand-in for Android.Text.TextPaint: the screen density it measures for.
namespace Android.Text
{
    public partial class TextPaint
    {
        public float Density { get; set; } = 1f;
    }
}
