// Stand-in for Android.Content.Context: resources, the process's content resolver and shared
// preferences, system services, started activities (recorded) and broadcast delivery to the
// receivers registered in the process and to an intent's own receiver class.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string TelephonyService = "phone";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string WindowService = "window";

        static readonly ContentResolver contentResolver = new ContentResolver();
        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();

        public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        public virtual Context ApplicationContext => this;

        public virtual Android.Content.Res.Resources.Theme Theme { get; } = new Android.Content.Res.Resources.Theme();

        public virtual string PackageName => "com.cyrodor.wellelor";

        public virtual ContentResolver ContentResolver => contentResolver;

        /// <summary>Intents passed to StartActivity.</summary>
        public List<Intent> StartedActivities { get; } = new List<Intent>();

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (systemServices)
            {
                if (!systemServices.TryGetValue(name, out Java.Lang.Object service))
                {
                    service = name == TelephonyService ? new Android.Telephony.TelephonyManager()
                        : name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager()
                        : name == AudioService ? new Android.Media.AudioManager()
                        : name == WindowService ? new Android.Views.WindowManagerImpl(Resources.DisplayMetrics)
                        : systemServiceFactories.TryGetValue(name, out var create) ? create() : null;
                    systemServices[name] = service;
                }
                return service;
            }
        }

        /// <summary>
        /// Only records the intent; nothing starts, and no ActivityNotFoundException is thrown as
        /// it can be on Android.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            StartedActivities.Add(intent);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
            // Always null here; Android returns a matching sticky broadcast if one exists.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers) receivers.RemoveAll(pair => pair.Key == receiver);
        }

        /// <summary>
        /// Receivers run at once on the caller's thread, and a named component does not stop filter
        /// matching; Android delivers later, and only to the named component.
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
        {
            var targets = new List<BroadcastReceiver>();
            Type type = intent.Component?.Type;
            if (type != null && typeof(BroadcastReceiver).IsAssignableFrom(type))
                targets.Add((BroadcastReceiver)Activator.CreateInstance(type));
            lock (receivers)
            {
                foreach (var pair in receivers)
                    if (intent.Action != null && pair.Value.HasAction(intent.Action)) targets.Add(pair.Key);
            }
            foreach (BroadcastReceiver receiver in targets)
                receiver.OnReceive(this, intent);
        }
    }
}
