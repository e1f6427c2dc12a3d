/*
 * Relays the activity monitor's background state: the constructor subscribes to its
 * PropertyChanged and re-raises each ApplicationInBackground change as IsInBackgroundChanged, with
 * the monitor's current value. IsInBackground reads the monitor directly, so nothing is cached.
 * Dispose must be called to unsubscribe; otherwise the monitor keeps this object reachable and
 * keeps raising the event.
 */
using System;
using System.ComponentModel;
using Cyrodor.UI.Monitor;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Follows the activity monitor's ApplicationInBackground and raises IsInBackgroundChanged with
    /// each new value.
    /// </summary>
    public class AppBackgroundManager : IAppBackgroundManager, IDisposable
    {
        public AppBackgroundManager(IActivityMonitor activityMonitor)
        {
            this.activityMonitor = activityMonitor ?? throw new ArgumentNullException(nameof(activityMonitor));
            activityMonitor.PropertyChanged += OnMonitorPropertyChanged;
        }

        public bool IsInBackground => activityMonitor.ApplicationInBackground;

        public event EventHandler<bool> IsInBackgroundChanged;

        public void Dispose()
        {
            activityMonitor.PropertyChanged -= OnMonitorPropertyChanged;
        }

        private void OnMonitorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other names raise nothing, and so does a null or empty all-properties name.
            if (e.PropertyName == nameof(IActivityMonitor.ApplicationInBackground))
            {
                IsInBackgroundChanged?.Invoke(this, activityMonitor.ApplicationInBackground);
            }
        }

        private readonly IActivityMonitor activityMonitor;
    }
}
