// Stand-in for Android.App.Activity: records the activities it starts (with request codes), keeps
// its requested orientation and window, and answers runtime-permission requests as a user who
// grants them (unless told the user refuses one): the result arrives on the main looper through OnRequestPermissionsResult.
// Its lifecycle callbacks are the system's to call, through Instrumentation.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;

namespace Android.App
{
    public partial class Activity : Android.Views.ContextThemeWrapper
    {
        static readonly HashSet<string> grantedPermissions = new HashSet<string>();

        /// <summary>Intents passed to StartActivityForResult, with their request codes.</summary>
        public List<KeyValuePair<Intent, int>> StartedForResult { get; } = new List<KeyValuePair<Intent, int>>();

        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public bool IsFinishing { get; private set; }

        public Android.Views.View ContentView { get; private set; }

        // Protected in Android; internal too, so that Instrumentation can call them.
        protected internal virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        public virtual void SetContentView(Android.Views.View view)
        {
            ContentView = view;
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            StartedForResult.Add(new KeyValuePair<Intent, int>(intent, requestCode));
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }

        public void RunOnUiThread(Action action)
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
        }

        public Permission CheckSelfPermission(string permission)
        {
            lock (grantedPermissions)
                return grantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            lock (grantedPermissions)
            {
                for (int i = 0; i < permissions.Length; i++)
                {
                    if (refusedPermissions.Contains(permissions[i]))
                        results[i] = Permission.Denied;
                    else
                        grantedPermissions.Add(permissions[i]);
                }
            }
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}
