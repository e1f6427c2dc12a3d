// Stand-in for android.content.Context (the app's part): the system services the app asks for by name,
// made on first request by the factory registered under the name.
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

        static readonly global::Android.Content.PM.PackageManager packageManager = new global::Android.Content.PM.PackageManager();

        public virtual global::Android.Content.PM.PackageManager PackageManager => packageManager;

        /// <summary>Intents passed to StartService (the service itself is already running in this process).</summary>
        public List<Intent> StartedServices { get; } = new List<Intent>();

        public virtual ComponentName StartService(Intent service)
        {
            StartedServices.Add(service);
            return service.Component;
        }
    }
}
