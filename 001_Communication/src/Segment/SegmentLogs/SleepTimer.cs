/*
 * Defines the Segment events for the sleep timer. The set and started events report the full
 * duration, the paused and reset events report the time remaining, all in minutes, and the ended
 * event carries no property.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerSet : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Set";

        private const string PROPERTY_DURATION = "duration_in_min";

        public LogSleepTimerSet(TimeSpan duration)
        {
            Name = EVENT_NAME;

            // TotalMinutes is a double, so fractional minutes are kept: a 90 second duration
            // becomes 1.5 and is sent as a string property, not an integer one. ToString is called
            // without a culture, so the decimal separator follows the current culture, for example
            // 1,5 where a comma is used.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_DURATION, duration.TotalMinutes.ToString()));
        }
    }

    public class LogSleepTimerStarted : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Started";

        private const string PROPERTY_DURATION = "duration_in_min";

        public LogSleepTimerStarted(TimeSpan duration)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_DURATION, duration.TotalMinutes.ToString()));
        }
    }

    public class LogSleepTimerEnded : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Ended";

        public LogSleepTimerEnded()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogSleepTimerPaused : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Paused";

        private const string PROPERTY_TIME_REMAINING = "time_remaining_in_min";

        public LogSleepTimerPaused(TimeSpan timeRemaining)
        {
            Name = EVENT_NAME;

            // Remaining time is converted the same way as the set duration, so 2 minutes 30
            // seconds left is sent as the string 2.5 under a culture that uses a dot.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TIME_REMAINING, timeRemaining.TotalMinutes.ToString()));
        }
    }

    public class LogSleepTimerReset : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Reset";

        private const string PROPERTY_TIME_REMAINING = "time_remaining_in_min";

        public LogSleepTimerReset(TimeSpan timeRemaining)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TIME_REMAINING, timeRemaining.TotalMinutes.ToString()));
        }
    }
}
