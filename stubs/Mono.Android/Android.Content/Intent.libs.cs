// Stand-in for Android.Content.Intent (part used by the libraries 004-012): media button
// intents and an explicit receiver class.
using System;

namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
        public const string ExtraKeyEvent = "android.intent.extra.KEY_EVENT";

        public Intent SetClass(Context packageContext, Type cls)
        {
            Component = new ComponentName(packageContext, cls);
            return this;
        }
    }
}
