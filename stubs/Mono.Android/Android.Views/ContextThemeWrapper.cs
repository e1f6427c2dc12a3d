// Stand-in for Android.Views.ContextThemeWrapper: a context with a theme id over a base context.
using Android.Content;

namespace Android.Views
{
    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base)
        {
            ThemeResId = themeResId;
        }

        public int ThemeResId { get; }
    }
}
