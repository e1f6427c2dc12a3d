/*
 * Builds the "Channel Mix Channels Cleared" event from the edit origin, logged by
 * EditChannelMixFrom member name through the converter, and the id of the cleared mix.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelMixClearedChannels : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Channels Cleared";
        private const string PROPERTY_CHANNEL_MIX_ID = "channel_mix_id";
        private const string PROPERTY_FROM = "from";

        public LogChannelMixClearedChannels(EditChannelMixFrom from, string mixChannelId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_MIX_ID, mixChannelId));
        }
    }
}
