/*
 * Defines the Segment events for the smart tuner: the button press, the info panel's show toggle
 * and Got It action, a channel change from the overlay, and toggling the tuner display.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Button Pressed";

        public LogSmartTunerButtonPressed()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogSmartTunerInfoToggleShowInfo : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Show Info Toggled";

        private const string PROPERTY_SHOW = "show";

        public LogSmartTunerInfoToggleShowInfo(bool show)
        {
            Name = EVENT_NAME;

            // The new show state is sent as a boolean property, not a string.
            Properties.Add(
                new SegmentLogBooleanProperty(PROPERTY_SHOW, show));
        }
    }

    public class LogSmartTunerInfoGotIt : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Info Got It";

        public LogSmartTunerInfoGotIt()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogSmartTunerOverlayChannelChange : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Overlay Channel Changed";

        private const string PROPERTY_FROM = "from";

        public LogSmartTunerOverlayChannelChange(SmartTunerOverlayChannelChangeFrom from)
        {
            Name = EVENT_NAME;

            // The source enum is converted by SegmentUtils.ConvertCamelCaseToUpperUnderscore
            // before it is logged under the from key.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }

    public class LogSmartTunerDisplayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Display Toggled";

        private const string PROPERTY_VALUE = "value";

        /// <summary>
        /// Uses the same value key as the autoplay and Wi-Fi only toggles, so only the event name
        /// tells these toggles apart.
        /// </summary>
        public LogSmartTunerDisplayToggled(bool value)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }
}
