// Stand-in for Android.Content.Context (part used by the libraries 004-012).
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
    }
}
