/*
 * Builds the "Car Session Ended" event, which has a name and no properties.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogCarSessionEnded : SegmentLog
    {
        private const string EVENT_NAME = "Car Session Ended";

        public LogCarSessionEnded()
        {
            Name = EVENT_NAME;
        }
    }
}
