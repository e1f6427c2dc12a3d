// Stand-in for android.content.Intent (the app's part): an action or target component with flags and
// extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }

        public Intent(string action, global::Android.Net.Uri data) : this(action) { Data = data; }

        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }

        public string Action { get; set; }
        public global::Android.Net.Uri Data { get; set; }
        public ComponentName Component { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, long value) { extras[name] = value; return this; }

        public bool HasExtra(string name) => extras.ContainsKey(name);
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;
        public long GetLongExtra(string name, long defaultValue) => extras.TryGetValue(name, out var value) && value is long number ? number : defaultValue;
    }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTask = 0x00008000
    }
}
