/*
 * Builds the "Car Session Started" event, which has a name and no properties.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogCarSessionStarted : SegmentLog
    {
        private const string EVENT_NAME = "Car Session Started";

        public LogCarSessionStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
