// Stand-in for the Cast framework CastContext. GetSharedInstance builds the one context from the
// app's IOptionsProvider (the class the manifest names; here the one type in the loaded assemblies
// that implements it). Its session manager starts a session when a cast route is selected in the
// MediaRouter. Framework callbacks run one after another on one thread (Post), as on the main
// thread of Android.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace Android.Gms.Cast.Framework
{
    public partial class CastContext : Java.Lang.Object
    {
        public const int NoDevicesAvailable = 1;
        public const int NotConnected = 2;
        public const int Connecting = 3;
        public const int Connected = 4;

        static readonly BlockingCollection<Action> callbacks = StartCallbackThread();
        static CastContext instance;

        CastContext(CastOptions options, global::AndroidX.MediaRouter.Media.MediaRouter router)
        {
            CastOptions = options;
            SessionManager = new SessionManager(options);
            router.RouteSelected += route => SessionManager.StartSession(route);
        }

        public CastOptions CastOptions { get; }

        public SessionManager SessionManager { get; }

        public int CastState => SessionManager.CurrentCastSession is CastSession session
            ? (session.IsConnected ? Connected : Connecting)
            : global::AndroidX.MediaRouter.Media.MediaRouter.Devices.Count == 0 ? NoDevicesAvailable : NotConnected;

        public static CastContext GetSharedInstance(global::Android.Content.Context context)
        {
            lock (callbacks)
            {
                if (instance == null)
                {
                    var providerType = global::Android.Runtime.AppTypes.All
                        .FirstOrDefault(t => typeof(IOptionsProvider).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                        ?? throw new Java.Lang.IllegalStateException("The manifest names no cast OptionsProvider");
                    var provider = (IOptionsProvider)Activator.CreateInstance(providerType);
                    instance = new CastContext(provider.GetCastOptions(context), global::AndroidX.MediaRouter.Media.MediaRouter.GetInstance(context));
                }
                return instance;
            }
        }

        internal static void Post(Action callback) => callbacks.Add(callback);

        static BlockingCollection<Action> StartCallbackThread()
        {
            var queue = new BlockingCollection<Action>();
            new Thread(() => { foreach (var callback in queue.GetConsumingEnumerable()) callback(); }) { IsBackground = true, Name = "Cast framework" }.Start();
            return queue;
        }
    }
}
