/*
 * Builds the "Channel Mix Channel Removed" event from the edit origin, the mix id and the id of
 * the removed channel. The origin is converted the same way as in the other channel-mix events.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelMixRemovedChannel : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Channel Removed";
        private const string PROPERTY_CHANNEL_MIX_ID = "channel_mix_id";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_REMOVED_CHANNEL_ID = "removed_channel_id";

        public LogChannelMixRemovedChannel(EditChannelMixFrom from, string mixChannelId, string removedChannelId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_MIX_ID, mixChannelId));
            // The removed channel is stored under removed_channel_id, not added_channel_id.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_REMOVED_CHANNEL_ID, removedChannelId));
        }
    }
}
