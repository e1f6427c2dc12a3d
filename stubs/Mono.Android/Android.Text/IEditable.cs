// Stand-in for Android.Text.IEditable.
namespace Android.Text
{
    public partial interface IEditable : ISpannable
    {
        IEditable Append(string text);
        IEditable Insert(int where, string text);
        IEditable Delete(int st, int en);
    }
}
