/*
 * Builds the "Channel Filter Tags Cleared" event, which records the clear action by its name
 * alone.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelFilterClearedTags : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Tags Cleared";

        public LogChannelFilterClearedTags()
        {
            Name = EVENT_NAME;
        }
    }
}
