/*
 * Defines Segment events for the player: toggling autoplay, and reporting how long music played
 * along with a flag for background playback.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogPlayerAutoplayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Player Autoplay Toggled";

        private const string PROPERTY_VALUE = "value";

        public LogPlayerAutoplayToggled(bool value)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }

    public class LogMusicDurationPlayed : SegmentLog
    {
        private const string EVENT_NAME = "Music Duration Played";

        private const string PROPERTY_BACKGROUND = "is_in_background";
        private const string PROPERTY_PLAY_DURATION = "play_duration_sec";

        public LogMusicDurationPlayed(bool isInBackground, TimeSpan playDuration)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogBooleanProperty(PROPERTY_BACKGROUND, isInBackground));
            // The cast truncates toward zero and drops fractional seconds, so a 90.9 second
            // duration is sent as 90 and anything under one second is sent as 0.
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_PLAY_DURATION, (int)playDuration.TotalSeconds));
        }
    }
}
