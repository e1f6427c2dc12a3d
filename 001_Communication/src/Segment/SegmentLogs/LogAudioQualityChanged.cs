/*
 * Builds the "Audio Quality Changed" event from the current network connection type and the chosen
 * audio quality. Both are logged by enum member name through
 * SegmentUtils.ConvertCamelCaseToUpperUnderscore. Unlike the playback events, it adds no session
 * id or channel analytics data.
 */
using Communication.Wellelor;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Cyrodor.UI.Network;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioQualityChanged : SegmentLog
    {
        private const string EVENT_NAME = "Audio Quality Changed";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";
        private const string PROPERTY_NETWORK_TYPE = "network_type";

        public LogAudioQualityChanged(NetworkConnectionType networkType, AudioQuality audioQuality)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_NETWORK_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(networkType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, SegmentUtils.ConvertCamelCaseToUpperUnderscore(audioQuality.ToString())));
        }
    }
}
