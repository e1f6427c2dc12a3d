/*
 * Builds the "Ad Impression Recorded" event with two string properties: the ad type as
 * upper-underscore text and the given AppsFlyer id.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogAdImpressionRecorded: SegmentLog
    {
        const string EVENT_NAME = "Ad Impression Recorded";

        const string PROPERTY_APPS_FLYER_ID = "apps_flyer_id";
        const string PROPERTY_SOURCE = "source";

        public LogAdImpressionRecorded(AdType adType, string appsFlyerId)
        {
            Name = EVENT_NAME;
            // The enum member name is converted, so a member named like FooBar is sent as FOO_BAR.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SOURCE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(adType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_APPS_FLYER_ID, appsFlyerId));
        }
    }
}
