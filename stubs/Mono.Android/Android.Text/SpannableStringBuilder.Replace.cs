// Stand-in for Android.Text.SpannableStringBuilder: replacing a range of the text.
namespace Android.Text
{
    public partial class SpannableStringBuilder
    {
        public SpannableStringBuilder Replace(int st, int en, string tb)
        {
            Delete(st, en);
            Insert(st, tb);
            return this;
        }
    }
}
