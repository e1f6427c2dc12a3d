// Stand-in for Android.Content.Context (the widget layer's part: the theme).
namespace Android.Content
{
    public abstract partial class Context
    {
        public virtual Android.Content.Res.Resources.Theme Theme { get; } = new Android.Content.Res.Resources.Theme();
    }
}
