// Stand-in for AndroidX MediaRouter. Its routes are the cast devices on the network, which a
// test or the host puts in (AddDevice); selecting a route hands it to the Cast framework, which
// starts a session on its device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Cast;

namespace AndroidX.MediaRouter.Media
{
    public partial class MediaRouter : Java.Lang.Object
    {
        internal static readonly List<CastDevice> Devices = new List<CastDevice>();
        static readonly MediaRouter instance = new MediaRouter();

        internal event Action<RouteInfo> RouteSelected = _ => { };

        public static MediaRouter GetInstance(global::Android.Content.Context context) => instance;

        public static void AddDevice(CastDevice device)
        {
            lock (Devices)
                Devices.Add(device);
        }

        public IList<RouteInfo> Routes
        {
            get
            {
                lock (Devices)
                    return Devices.Select(d => new RouteInfo(d)).ToList();
            }
        }

        public void SelectRoute(RouteInfo route) => RouteSelected(route);

        public partial class RouteInfo : Java.Lang.Object
        {
            internal RouteInfo(CastDevice device) { Device = device; }

            internal CastDevice Device { get; }

            public string Id => Device.DeviceId;

            public string Name => Device.FriendlyName;
        }
    }
}
