using System;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// The rating counters at the time of an answer, for logging.
    /// </summary>
    public class AppRatingCallbackInfo
    {
        public TimeSpan ElapsedSinceFirstLaunch { get; set; }

        public int NumberOfLaunches { get; set; }

        public int NumberOfPoints { get; set; }

        public int NumberOfAttempts { get; set; }
    }
}
