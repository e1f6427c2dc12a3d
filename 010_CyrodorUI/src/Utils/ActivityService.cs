/*
 * Holds the current Android activity and raises OnActivitySetEvent on every assignment, even when
 * the value is null or unchanged.
 */
using System;
using Android.App;

namespace Cyrodor.UI.Utils
{
    public class ActivityService : IActivityService
    {
        public Activity Activity
        {
            get => activity;
            set
            {
                activity = value;
                // The field is written first, so handlers that read Activity see the new value.
                OnActivitySetEvent?.Invoke(this, value);
            }
        }

        public event EventHandler<Activity> OnActivitySetEvent;

        private Activity activity;
    }
}
