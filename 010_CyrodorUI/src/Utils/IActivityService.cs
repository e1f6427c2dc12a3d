using System;
using Android.App;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Holds the current Activity and raises OnActivitySetEvent when it is set.
    /// </summary>
    public interface IActivityService
    {
        /// <summary>
        /// Gets or sets the current activity corresponding to the main window.
        /// Normal apps defines only one <see cref="Activity"/> for the whole application
        /// one activity is associated with a Page
        /// </summary>
        Activity Activity { get; set; }

        /// <summary>
        /// Occurs when the activity is set. This is called when the activity is created.
        /// </summary>
        event EventHandler<Activity> OnActivitySetEvent;
    }
}
