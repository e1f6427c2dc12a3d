/*
 * Builds the "Channel Menu Opened" event, logging where the menu was opened from as the
 * ChannelMenuFrom member name passed through SegmentUtils.ConvertCamelCaseToUpperUnderscore.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelMenuOpened : SegmentLog
    {
        private const string EVENT_NAME = "Channel Menu Opened";
        private const string PROPERTY_FROM = "from";

        public LogChannelMenuOpened(ChannelMenuFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
