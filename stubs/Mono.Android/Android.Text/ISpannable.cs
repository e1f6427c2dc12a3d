// Stand-in for Android.Text.ISpannable.
namespace Android.Text
{
    public partial interface ISpannable : Java.Lang.ICharSequence
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }
}
