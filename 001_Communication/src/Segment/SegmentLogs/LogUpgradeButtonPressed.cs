/*
 * Builds the Upgrade Button Pressed event from the upgrade source enum and an optional deep link
 * origin.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogUpgradeButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "Upgrade Button Pressed";

        private const string PROPERTY_DEEPLINK_FROM = "deeplink_from";
        private const string PROPERTY_FROM = "from";

        public LogUpgradeButtonPressed(UpgradeFrom upgradeFrom, string deeplinkFrom = "")
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(upgradeFrom.ToString())));
            // Because deeplinkFrom defaults to an empty string, this property is added on every
            // event and is empty when no deep link is given.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_DEEPLINK_FROM, deeplinkFrom));
        }
    }
}
