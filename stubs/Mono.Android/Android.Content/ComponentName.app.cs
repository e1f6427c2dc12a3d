// Stand-in for android.content.ComponentName (the app's part): a component named by its Java class.
namespace Android.Content
{
    public sealed partial class ComponentName
    {
        public ComponentName(Context context, global::Java.Lang.Class cls) : this(context, cls.Type)
        {
        }

        public ComponentName(Context context, string className) : this(context?.PackageName, className)
        {
        }
    }
}
