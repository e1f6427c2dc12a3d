/*
 * Defines the Segment events for sharing a channel: an attempt, a failure and a completed share.
 * The attempt and failure events take the same four inputs and add identical properties. These are
 * the share source and channel type as converted enum names, plus the channel ID and qualifier as
 * raw strings. The completed event records only the target app.
 */
using Communication.Wellelor;

namespace Communication.Segment.SegmentLogs
{
    public class LogShareChannelAttempted : SegmentLog
    {
        private const string EVENT_NAME = "Share Channel Attempted";

        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_CHANNEL_QUALIFIER = "channel_qualifier";
        private const string PROPERTY_CHANNEL_TYPE = "channel_type";
        private const string PROPERTY_FROM = "from";

        public LogShareChannelAttempted(ShareFrom from, string channelId, ChannelType channelType, string channelQualifier)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            // The channel ID is sent unchanged; only the two enum values go through
            // ConvertCamelCaseToUpperUnderscore.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(channelType.ToString())));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_QUALIFIER, channelQualifier));
        }
    }

    public class LogShareChannelFailed : SegmentLog
    {
        private const string EVENT_NAME = "Share Channel Failed";

        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_CHANNEL_QUALIFIER = "channel_qualifier";
        private const string PROPERTY_CHANNEL_TYPE = "channel_type";
        private const string PROPERTY_FROM = "from";

        /// <summary>
        /// Mirrors LogShareChannelAttempted key for key, so an attempt and its failure carry the
        /// same four properties.
        /// </summary>
        public LogShareChannelFailed(ShareFrom from, string channelId, ChannelType channelType, string channelQualifier)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(channelType.ToString())));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_CHANNEL_QUALIFIER, channelQualifier));
        }
    }

    public class LogShareCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Share Completed";

        private const string PROPERTY_TARGET_APP = "target_app";

        /// <summary>
        /// Carries no channel ID or type; its only property is the target app string, sent as
        /// given.
        /// </summary>
        public LogShareCompleted(string targetApp)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TARGET_APP, targetApp));
        }
    }
}
