// Stand-in for Android.App.Application. The last application built is Application.Context (the
// host builds one per process); a plain one is made when none exists, as for a library test.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : ContextWrapper
    {
        static Context context;

        public Application()
        {
            context = this;
        }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : this() { }

        public static Context Context => context ?? new Application();

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
    }
}
