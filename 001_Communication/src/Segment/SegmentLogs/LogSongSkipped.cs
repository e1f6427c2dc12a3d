/*
 * Builds the Song Skipped Segment event, whose only property is the SkipReason enum name converted
 * by SegmentUtils.ConvertCamelCaseToUpperUnderscore.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSongSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Song Skipped";

        private const string PROPERTY_SKIP_REASON = "skip_reason";

        public LogSongSkipped(SkipReason reason)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_SKIP_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(reason.ToString())));
        }
    }
}
