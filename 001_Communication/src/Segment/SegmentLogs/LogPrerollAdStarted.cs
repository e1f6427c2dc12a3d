/*
 * Builds the "Preroll Ad Started" event; it sets only the name.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogPrerollAdStarted: SegmentLog
    {
        const string EVENT_NAME = "Preroll Ad Started";

        public LogPrerollAdStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
