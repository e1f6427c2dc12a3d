/*
 * Builds the "Preroll Ad Skipped" event with one property holding the skip reason.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogPrerollAdSkipped : SegmentLog
    {
        const string EVENT_NAME = "Preroll Ad Skipped";
        const string PROPERTY_SKIP_REASON = "skip_reason";

        public LogPrerollAdSkipped(PrerollAdSkipReason skipReason)
        {
            Name = EVENT_NAME;
            // The enum member name goes through the cached converter, so FooBar is sent as
            // FOO_BAR.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SKIP_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(skipReason.ToString())));
        }
    }
}
