// Stand-in for AndroidX.AppCompat.View.ContextThemeWrapper: a context wrapper with its own theme.
namespace AndroidX.AppCompat.View
{
    public partial class ContextThemeWrapper : global::Android.Content.ContextWrapper
    {
        public ContextThemeWrapper(global::Android.Content.Context baseContext, int themeResId) : base(baseContext) { ThemeResId = themeResId; }

        public int ThemeResId { get; }
    }
}
