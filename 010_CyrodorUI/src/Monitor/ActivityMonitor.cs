/*
 * Keeps the current Android activity and a background flag, and raises PropertyChanged when either
 * changes.
 */
using System.ComponentModel;
using Android.App;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Monitor
{
    /// <summary>
    /// Tracks the current activity. A new current activity is handed on to the activity service;
    /// the app counts as in background while no activity is current.
    /// </summary>
    public class ActivityMonitor : IActivityMonitor
    {
        public ActivityMonitor(IActivityService activityService)
        {
            this.activityService = activityService;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ApplicationInBackground { get; private set; }

        public Activity CurrentActivity
        {
            get => currentActivity;
            set
            {
                if (currentActivity == value)
                {
                    return;
                }
                currentActivity = value;
                if (value != null)
                {
                    // A null activity is not passed on, so the activity service keeps the last one
                    // set.
                    activityService.Activity = value;
                }
                // Raised for null as well, so listeners also see the activity going away.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentActivity)));
            }
        }

        public void CheckForBackgroundApplication()
        {
            // The flag is updated only here, so callers must call this after changing the current
            // activity; it starts false and is raised only when its value changes.
            bool inBackground = currentActivity == null;
            if (inBackground != ApplicationInBackground)
            {
                ApplicationInBackground = inBackground;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ApplicationInBackground)));
            }
        }

        private readonly IActivityService activityService;
        private Activity currentActivity;
    }
}
