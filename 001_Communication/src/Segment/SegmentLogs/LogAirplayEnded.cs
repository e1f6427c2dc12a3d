/*
 * Builds the "Airplay Ended" event, which sets only the event name and adds no properties.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAirplayEnded : SegmentLog
    {
        private const string EVENT_NAME = "Airplay Ended";

        public LogAirplayEnded()
        {
            Name = EVENT_NAME;
        }
    }
}
