/*
 * Builds the "Channel Filter Tag Replaced" event from the new tag id, the previous tag id and the
 * position, so one event records both sides of the swap.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelFilterReplacedTag : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Tag Replaced";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_PREVIOUS_TAG_ID = "previous_tag_id";
        private const string PROPERTY_TAG_ID = "tag_id";

        public LogChannelFilterReplacedTag(string tagId, string previousTagId, int position)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TAG_ID, tagId));
            // previous_tag_id stores the id being replaced, next to tag_id for the new one, at the
            // same position.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PREVIOUS_TAG_ID, previousTagId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
        }
    }
}
