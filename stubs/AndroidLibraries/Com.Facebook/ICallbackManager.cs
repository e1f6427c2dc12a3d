// Stand-in for com.facebook.CallbackManager (Facebook Android SDK): routes activity results to the
// callbacks registered for them.
using System.Collections.Generic;

namespace Com.Facebook
{
    public partial interface ICallbackManager : global::Android.Runtime.IJavaObject
    {
        bool OnActivityResult(int requestCode, int resultCode, global::Android.Content.Intent data);
    }

    public static partial class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManagerImpl();
    }

    public partial class CallbackManagerImpl : global::Java.Lang.Object, ICallbackManager
    {
        internal readonly List<IFacebookCallback> Callbacks = new List<IFacebookCallback>();

        /// <summary>
        /// Ignores the request code and runs no callback; the Facebook SDK runs the callback
        /// registered for that code.
        /// </summary>
        public bool OnActivityResult(int requestCode, int resultCode, global::Android.Content.Intent data) => Callbacks.Count > 0;
    }
}
