// Stand-in for Android.OS.Handler: posts runnables (or Actions) to its looper's message loop.
using System;

namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
        public Handler() : this(Looper.MyLooper() ?? throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()")) { }

        public Handler(Looper looper)
        {
            Looper = looper;
        }

        public Looper Looper { get; }

        public bool Post(Action action) => Looper.Enqueue(this, null, action, 0);

        public bool Post(Java.Lang.IRunnable r) => Looper.Enqueue(this, r, null, 0);

        public bool PostDelayed(Action action, long delayMillis) => Looper.Enqueue(this, null, action, delayMillis);

        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) => Looper.Enqueue(this, r, null, delayMillis);

        public void RemoveCallbacks(Action action) => Looper.Remove(this, m => m.Action != null && m.Action.Equals(action));

        public void RemoveCallbacks(Java.Lang.IRunnable r) => Looper.Remove(this, m => m.Runnable == r);

        /// <summary>
        /// The token is ignored and everything is removed, whereas Android removes only messages
        /// with that token unless the token is null.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => Looper.Remove(this, m => true);
    }
}
