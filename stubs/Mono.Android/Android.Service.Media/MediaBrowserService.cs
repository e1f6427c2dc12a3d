// Stand-in for android.service.media.MediaBrowserService: the service a media browser (Android Auto)
// binds to. The browser asks OnGetRoot for the root and OnLoadChildren for a node's children; the service
// answers through a Result, at once or, once detached, later; each Result is sent exactly once.
using System;

namespace Android.Service.Media
{
    public abstract partial class MediaBrowserService : global::Android.App.Service
    {
        public const string ServiceInterface = "android.media.browse.MediaBrowserService";

        public global::Android.Media.Session.MediaSession.Token SessionToken { get; set; }

        public abstract BrowserRoot OnGetRoot(string clientPackageName, int clientUid, global::Android.OS.Bundle rootHints);

        public abstract void OnLoadChildren(string parentId, Result result);

        public partial class BrowserRoot : global::Java.Lang.Object
        {
            public BrowserRoot(string rootId, global::Android.OS.Bundle extras)
            {
                RootId = rootId;
                Extras = extras;
            }

            public string RootId { get; }
            public global::Android.OS.Bundle Extras { get; }
        }

        public partial class Result : global::Java.Lang.Object
        {
            readonly Action<global::Java.Lang.Object> deliver;

            public Result(Action<global::Java.Lang.Object> deliver)
            {
                this.deliver = deliver;
            }

            public bool IsDetached { get; private set; }
            public bool IsSent { get; private set; }

            public void Detach()
            {
                if (IsSent || IsDetached)
                    throw new global::Java.Lang.IllegalStateException("detach() called when detach() had already been called or sendResult() had already been called");
                IsDetached = true;
            }

            public void SendResult(global::Java.Lang.Object result)
            {
                if (IsSent)
                    throw new global::Java.Lang.IllegalStateException("sendResult() called twice");
                IsSent = true;
                deliver(result);
            }
        }
    }
}
