/*
 * Defines five parameterless Segment events for the shutdown timer: enabled, disabled, removed,
 * set and triggered. Each constructor only assigns its event name, so none of them records a
 * duration or a time value.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerEnabled : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Enabled";

        public LogShutdownTimerEnabled()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogShutdownTimerDisabled : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Disabled";

        public LogShutdownTimerDisabled()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogShutdownTimerRemoved : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Removed";

        public LogShutdownTimerRemoved()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogShutdownTimerSet : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Set";

        public LogShutdownTimerSet()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogShutdownTimerTriggered : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Triggered";

        public LogShutdownTimerTriggered()
        {
            Name = EVENT_NAME;
        }
    }
}
