/*
 * Builds the "Channel Filter Tag Removed" event from the tag id and its integer position. Its keys
 * match the added and replaced tag events.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelFilterRemovedTag : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Tag Removed";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_TAG_ID = "tag_id";

        public LogChannelFilterRemovedTag(string tagId, int position)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TAG_ID, tagId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
        }
    }
}
