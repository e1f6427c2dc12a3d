// Stand-in for android.app.Application (the app's part): the memory-trim callback.
namespace Android.App
{
    public partial class Application
    {
        public virtual void OnTrimMemory(global::Android.Content.TrimMemory level) { }
    }
}
