/*
 * Tracks the system auto-rotate setting and tells subscribers when it changes. The first
 * subscriber registers a content observer on the setting's URI. That observer runs on the main
 * looper, and each change it sees raises OnAutoRotateToggle with a fresh read of
 * AutoRotateEnabled. Removing the last subscriber unregisters and disposes the observer. Adding
 * and removing handlers both take lockObject, so registering and unregistering the observer cannot
 * overlap.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Cyrodor.UI.Device;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Rotation
{
    public class AutoRotateDetector : IAutoRotateDetector
    {
        /// <summary>
        /// Starts as a no-op handler, so raising it needs no null check and its invocation list
        /// always has at least this one entry; the remove accessor depends on that.
        /// </summary>
        private EventHandler<bool> onAutoRotateToggle = (sender, enabled) => { };

        public AutoRotateDetector(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        /// <summary>
        /// The setting reads 1 when auto-rotate is on; a missing value falls back to 0 and reads as
        /// off.
        /// </summary>
        public bool AutoRotateEnabled => Settings.System.GetInt(ContentResolver, Settings.System.AccelerometerRotation, 0) == 1;

        ContentResolver ContentResolver => activityService.Activity.ContentResolver;

        public event EventHandler<bool> OnAutoRotateToggle
        {
            add
            {
                lock(lockObject)
                {
                    // Ignores a handler that is already subscribed, so subscribing it twice still
                    // makes it fire only once.
                    if(!onAutoRotateToggle.GetInvocationList().Contains(value))
                    {
                        onAutoRotateToggle += value;
                        if (this.autoRotateContentObserver == null)
                        {
                            RegisterListener();
                        }
                    }
                }
            }
            remove
            {
                lock(lockObject)
                {
                    onAutoRotateToggle -= value;
                    // A count of 1 means only the initial no-op handler is left, so nobody outside
                    // is listening any more.
                    if (this.autoRotateContentObserver != null && this.onAutoRotateToggle.GetInvocationList().Count() == 1)
                    {
                        UnregisterListener();
                    }
                }
            }
        }

        void RegisterListener()
        {
            Android.Net.Uri autoRotateUri = Settings.System.GetUriFor(Settings.System.AccelerometerRotation);
            if (autoRotateUri != null)
            {
                // A handler on the main looper makes OnChange, and so every toggle event, run on
                // the main thread.
                Looper looper = Looper.MainLooper;
                if (looper != null)
                {
                    autoRotateContentObserver = new AutoRotateContentObserver(new Handler(looper))
                    {
                        OnContentChange = () =>
                        {
                            onAutoRotateToggle(this, AutoRotateEnabled);
                        }
                    };
                    // Passing false limits notifications to this exact setting URI and leaves out
                    // descendant URIs.
                    ContentResolver.RegisterContentObserver(autoRotateUri, false, this.autoRotateContentObserver);
                }
            }
        }

        void UnregisterListener()
        {
            this.ContentResolver.UnregisterContentObserver(this.autoRotateContentObserver);
            this.autoRotateContentObserver?.Dispose();
            this.autoRotateContentObserver = null;
        }

        public void Dispose()
        {
            lock(lockObject)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Swaps in a fresh no-op handler instead of null, which drops every subscriber and
                // keeps later raises and invocation-list reads valid.
                this.onAutoRotateToggle = (sender, enabled) => { };
            }
        }

        private AutoRotateContentObserver autoRotateContentObserver;
        private readonly IActivityService activityService;

        //Android ContentObserver extended class to handle the auto rotation setting change
        private class AutoRotateContentObserver : ContentObserver
        {
            public AutoRotateContentObserver(Handler handler) : base(handler) { }

            public Action OnContentChange { get; set; }

            /// <summary>
            /// Returning true asks for changes made by this same observer to be reported as well.
            /// </summary>
            public override bool DeliverSelfNotifications()
            {
                return true;
            }

            public override void OnChange(bool selfChange)
            {
                OnContentChange?.Invoke();
                base.OnChange(selfChange);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    OnContentChange = null;
                }
                base.Dispose(disposing);
            }
        }

        readonly object lockObject = new object();
    }
}
