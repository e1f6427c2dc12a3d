using System;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Counts how long a screen has been visible: Update adds the time since the last count,
    /// except while the app is in the background, which is not counted.
    /// </summary>
    public class DisplayTimeKeeper : IDisplayTimeKeeper
    {
        public DisplayTimeKeeper(ISystemTimeProvider timeProvider, IAppBackgroundManager appBackgroundManager)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.appBackgroundManager = appBackgroundManager ?? throw new ArgumentNullException(nameof(appBackgroundManager));
            appBackgroundManager.IsInBackgroundChanged += OnBackgroundChanged;
            lastUpdate = timeProvider.UtcNow();
        }

        public TimeSpan DisplayTime { get; private set; }

        public void Dispose()
        {
            appBackgroundManager.IsInBackgroundChanged -= OnBackgroundChanged;
        }

        public void Reset()
        {
            DisplayTime = TimeSpan.Zero;
            lastUpdate = timeProvider.UtcNow();
        }

        public void Update()
        {
            DateTime now = timeProvider.UtcNow();
            if (!appBackgroundManager.IsInBackground)
            {
                DisplayTime += now - lastUpdate;
            }
            lastUpdate = now;
        }

        private void OnBackgroundChanged(object sender, bool inBackground)
        {
            // Entering the background counts the visible time up to now; leaving it starts a new
            // count from now.
            if (inBackground)
            {
                DisplayTime += timeProvider.UtcNow() - lastUpdate;
            }
            lastUpdate = timeProvider.UtcNow();
        }

        private readonly ISystemTimeProvider timeProvider;
        private readonly IAppBackgroundManager appBackgroundManager;
        private DateTime lastUpdate;
    }
}
