using System.ComponentModel;
using Android.App;

namespace Cyrodor.UI.Monitor
{
    /// <summary>
    /// Contains information about the current state of the app.
    /// </summary>
    public interface IActivityMonitor : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets a value indicating whether the app is in background or not.
        /// </summary>
        bool ApplicationInBackground { get; }

        /// <summary>
        /// Gets or sets the current activity corresponding to the main window.
        /// Normal apps defines only one <see cref="Activity"/> for the whole application
        /// one activity is associated with a Page 
        /// </summary>
        Activity CurrentActivity { get; set; }

        /// <summary>
        /// Checks whether the App is in background or not and updates  <see cref="ApplicationInBackground"/> raising the PropertyChanged if needed.
        /// </summary>
        void CheckForBackgroundApplication();
    }
}
