/*
 * Builds the "Car Tune" event with the tuned channel id and media id, both stored as strings
 * exactly as the caller passes them.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogCarTune : SegmentLog
    {
        private const string EVENT_NAME = "Car Tune";
        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_MEDIA_ID = "media_id";

        public LogCarTune(string channelID, string mediaID)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelID));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_ID, mediaID));
        }
    }
}
