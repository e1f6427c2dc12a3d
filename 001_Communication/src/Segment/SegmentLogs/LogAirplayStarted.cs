/*
 * Builds the "Airplay Started" event, which sets only its name and, like the ended event, carries
 * no properties.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAirplayStarted : SegmentLog
    {
        private const string EVENT_NAME = "Airplay Started";

        public LogAirplayStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
