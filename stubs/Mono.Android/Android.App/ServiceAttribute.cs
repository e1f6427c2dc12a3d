// Stand-in for Android.App.ServiceAttribute: the <service> manifest entry of a Service subclass.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public global::Android.Content.PM.ForegroundService ForegroundServiceType { get; set; }
    }
}
