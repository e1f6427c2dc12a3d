/*
 * Builds the "Car Screen Navigation" event, which carries only the navigated media id under the
 * key media_id, passed through unchanged.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogCarScreenNavigation : SegmentLog
    {
        private const string EVENT_NAME = "Car Screen Navigation";
        private const string PROPERTY_MEDIA_ID = "media_id";

        public LogCarScreenNavigation(string mediaID)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_ID, mediaID));
        }
    }
}
