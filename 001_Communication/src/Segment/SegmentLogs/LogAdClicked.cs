/*
 * Builds the "Ad Clicked" analytics event from the clicked ad type and the caller's apps_flyer_id
 * value, with both stored as string properties.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAdClicked : SegmentLog
    {
        private const string EVENT_NAME = "Ad Clicked";
        private const string PROPERTY_APPS_FLYER_ID = "apps_flyer_id";
        private const string PROPERTY_SOURCE = "source";

        public LogAdClicked(AdType adType, string appsFlyerId)
        {
            Name = EVENT_NAME;
            // The enum member name goes through the converter, not its number, so renaming an
            // AdType member changes the logged source value.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SOURCE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(adType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_APPS_FLYER_ID, appsFlyerId));
        }
    }
}
