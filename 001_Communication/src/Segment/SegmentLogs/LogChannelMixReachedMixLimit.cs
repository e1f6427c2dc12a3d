/*
 * Builds the "Channel Mix Limit Reached" event with the same three properties as the channel-added
 * event: origin, mix id and the id of the channel being added.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelMixReachedMixLimit : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Limit Reached";
        private const string PROPERTY_ADDED_CHANNEL_ID = "added_channel_id";
        private const string PROPERTY_CHANNEL_MIX_ID = "channel_mix_id";
        private const string PROPERTY_FROM = "from";

        public LogChannelMixReachedMixLimit(EditChannelMixFrom from, string mixChannelId, string addedChannelId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_MIX_ID, mixChannelId));
            // added_channel_id uses the same key as the channel-added event, so both can be
            // compared by channel.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ADDED_CHANNEL_ID, addedChannelId));
        }
    }
}
