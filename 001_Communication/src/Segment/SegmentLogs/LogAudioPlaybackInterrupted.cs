/*
 * Builds the "Audio Playback Interrupted" event from the session id, the volume as sound, the
 * audio quality, the interruption method and a wait time. SegmentLogger.AddAnalyticsInfoToLog then
 * appends the channel's analytics data. Its keys match the force-stopped and resumed events, so
 * the three line up per session_id.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioPlaybackInterrupted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Playback Interrupted";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";
        private const string PROPERTY_INTERRUPTION_METHOD = "method";
        private const string PROPERTY_INTERRUPTION_RESUMED_WAIT_TIME = "wait_time";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        private const string PROPERTY_VOLUME = "sound";

        public LogAudioPlaybackInterrupted(string playSessionId, AnalyticsData channelAnalyticsData, int volume, string audioQuality, string interruptionMethod, int waitTime)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_VOLUME, volume));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, audioQuality));
            // method holds the caller's interruption method string without any conversion.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_INTERRUPTION_METHOD, interruptionMethod));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_INTERRUPTION_RESUMED_WAIT_TIME, waitTime));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
