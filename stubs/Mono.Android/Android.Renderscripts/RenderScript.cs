// Stand-in for android.renderscript.RenderScript: the compute context the blur helpers take.
namespace Android.Renderscripts
{
    public partial class RenderScript : global::Java.Lang.Object
    {
        public global::Android.Content.Context Context { get; private set; }

        public static RenderScript Create(global::Android.Content.Context context) => new RenderScript { Context = context };
    }
}
