// Stand-in for Android.Text.Style.UnderlineSpan.
namespace Android.Text.Style
{
    public partial class UnderlineSpan : CharacterStyle
    {
    }
}
