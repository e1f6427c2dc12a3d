// Stand-in for Android.Text.TextUtils: a character's index in text from a position.
namespace Android.Text
{
    public partial class TextUtils
    {
        public static int IndexOf(string s, char ch, int start) => s.IndexOf(ch, start);
    }
}
