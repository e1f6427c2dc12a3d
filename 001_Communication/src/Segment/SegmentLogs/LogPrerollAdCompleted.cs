/*
 * Builds the "Preroll Ad Completed" event; it sets the name and adds no properties.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogPrerollAdCompleted : SegmentLog
    {
        const string EVENT_NAME = "Preroll Ad Completed";

        public LogPrerollAdCompleted()
        {
            Name = EVENT_NAME;
        }
    }
}
