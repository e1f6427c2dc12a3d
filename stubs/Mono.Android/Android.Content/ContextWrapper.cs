// Stand-in for Android.Content.ContextWrapper: a Context that forwards to a base context when given one.
namespace Android.Content
{
    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }

        public ContextWrapper(Context baseContext)
        {
            BaseContext = baseContext;
        }

        public Context BaseContext { get; private set; }

        public override Android.Content.Res.Resources Resources => BaseContext?.Resources ?? base.Resources;

        public override Context ApplicationContext => BaseContext?.ApplicationContext ?? this;
    }
}
