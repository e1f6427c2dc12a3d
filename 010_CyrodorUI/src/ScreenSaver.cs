/*
 * Keeps the current activity's screen awake on demand: setting KeepScreenOn stores the value and
 * adds or clears the window's keep-screen-on flag, while reading it returns only the stored value.
 */
using Android.Views;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI
{
    public class ScreenSaver : IScreenSaver
    {
        private bool keepScreenOn;
        private readonly IActivityService activityService;

        public ScreenSaver(IActivityService activityService)
        {
            if (activityService == null)
            {
                throw new System.ArgumentNullException(nameof(activityService));
            }
            this.activityService = activityService;
        }

        public bool KeepScreenOn
        {
            get => keepScreenOn;
            set
            {
                keepScreenOn = value;
                // The activity is looked up on each set, so the flag goes to whichever activity
                // the service holds at that moment.
                var window = activityService.Activity;
                if (keepScreenOn)
                {
                    window.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                    return;
                }
                window.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
            }
        }
    }
}
