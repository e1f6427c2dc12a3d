// Stand-in for android.content.ComponentName: a component (activity, service, receiver) of a package.
using System;

namespace Android.Content
{
    public sealed partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type)
        {
            ClassName = type.FullName;
            Type = type;
        }

        public ComponentName(Context context, global::Java.Lang.Class cls) : this(context, cls.Type)
        {
        }

        public string ClassName { get; }

        /// <summary>The managed type of the component, which the host creates.</summary>
        public Type Type { get; }
    }
}
