// Stand-in for android.content.Context.getSystemService: one instance of each system service per
// process, made on first request by the factory registered under its name.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string NotificationService = "notification";

        static readonly Dictionary<string, Func<Java.Lang.Object>> systemServiceFactories = new Dictionary<string, Func<Java.Lang.Object>>
        {
            [NotificationService] = () => new global::Android.App.NotificationManager(),
        };

        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();

        public static void RegisterSystemService(string name, Func<Java.Lang.Object> factory)
        {
            lock (systemServices)
                systemServiceFactories[name] = factory;
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (systemServices)
            {
                if (!systemServices.TryGetValue(name, out var service) && systemServiceFactories.TryGetValue(name, out var factory))
                    systemServices[name] = service = factory();
                return service;
            }
        }
    }
}
