// Stand-in for Android.Views.ContextThemeWrapper (the services layer's part: the base of Activity).
using Android.Content;

namespace Android.Views
{
    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
    }
}
