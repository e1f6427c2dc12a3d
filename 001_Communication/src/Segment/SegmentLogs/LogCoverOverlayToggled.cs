/*
 * Builds the "Cover Overlay Toggled" event, logging the CoverOverlayToggleFrom member name, passed
 * through SegmentUtils.ConvertCamelCaseToUpperUnderscore, as the from property.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogCoverOverlayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Cover Overlay Toggled";
        private const string PROPERTY_FROM = "from";

        public LogCoverOverlayToggled(CoverOverlayToggleFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
