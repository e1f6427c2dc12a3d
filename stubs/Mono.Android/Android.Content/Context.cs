// Stand-in for Android.Content.Context: the app's resources and, in the partial pieces, the
// services code asks for.
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        public virtual Context ApplicationContext => this;
    }
}
