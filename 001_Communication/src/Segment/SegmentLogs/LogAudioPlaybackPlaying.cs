/*
 * Builds the "Audio Playback Playing" event with the session id, the volume, the audio quality
 * and, last, the channel's analytics data added through SegmentLogger.AddAnalyticsInfoToLog.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioPlaybackPlaying : SegmentLog
    {
        private const string EVENT_NAME = "Audio Playback Playing";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        /// <summary>
        /// Volume goes under the key sound, the same key the other playback events use.
        /// </summary>
        private const string PROPERTY_VOLUME = "sound";

        public LogAudioPlaybackPlaying(string playSessionId, AnalyticsData channelAnalyticsData, int volume, string audioQuality)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_VOLUME, volume));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, audioQuality));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
