/*
 * Defines the Segment events for the Wi-Fi only setting: one when its popup is shown, keyed by
 * what triggered it, and one when the setting is toggled, logged as a boolean under the value key.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogWifiOnlyPopup : SegmentLog
    {
        private const string EVENT_NAME = "Wifi Only Popup Prompted";

        private const string PROPERTY_FROM = "from";

        public LogWifiOnlyPopup(WifiOnlyPopupFrom from)
        {
            Name = EVENT_NAME;

            // The trigger source enum name is converted with ConvertCamelCaseToUpperUnderscore
            // before it is logged.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }

    public class LogWifiOnlyToggle : SegmentLog
    {
        private const string EVENT_NAME = "Wifi Only Toggled";

        private const string PROPERTY_VALUE = "value";

        public LogWifiOnlyToggle(bool value)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }
}
