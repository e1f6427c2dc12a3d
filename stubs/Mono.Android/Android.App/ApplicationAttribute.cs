// Stand-in for Android.App.ApplicationAttribute: the <application> manifest entry of the Application subclass.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Logo { get; set; }
        public bool LargeHeap { get; set; }
    }
}
