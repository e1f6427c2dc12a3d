/*
 * Defines two Segment events logged when a limited-feature popup is shown, one for free features
 * and one for paid ones.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogLimitedFreeFeaturePopup : SegmentLog
    {
        private const string EVENT_NAME = "Limited Free Feature Popup Prompted";
        private const string PROPERTY_TYPE = "create_account_popup_trigger";

        public LogLimitedFreeFeaturePopup(LimitedFreeFeatureType type)
        {
            Name = EVENT_NAME;

            // The free-feature type is reported under the create_account_popup_trigger key, while
            // the paid variant below uses upgrade_subscription_popup_trigger; both convert the
            // enum name the same way.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(type.ToString())));
        }
    }

    public class LogLimitedPaidFeaturePopup : SegmentLog
    {
        private const string EVENT_NAME = "Limited Paid Feature Popup Prompted";
        private const string PROPERTY_TYPE = "upgrade_subscription_popup_trigger";

        public LogLimitedPaidFeaturePopup(LimitedPaidFeatureType type)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(type.ToString())));
        }
    }
}
