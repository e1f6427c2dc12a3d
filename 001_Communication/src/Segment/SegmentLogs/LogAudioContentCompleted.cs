/*
 * Builds the "Audio Content Completed" event for one track in a play session. It records the ids,
 * title, artist, integer position and total length, and a completion reason taken as plain text.
 * SegmentLogger.AddAnalyticsInfoToLog is called last with the already filled Properties list and
 * the channel's analytics data.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioContentCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Content Completed";
        private const string PROPERTY_ARTIST = "artist";
        private const string PROPERTY_ASSET_ID = "asset_id";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_REASON = "completion_reason";
        private const string PROPERTY_TITLE = "title";
        private const string PROPERTY_TOTAL_LENGTH = "total_length";

        public LogAudioContentCompleted(string playSessionId, string trackId, string title, string artist, AnalyticsData channelAnalyticsData, int position, int totalLength, string reason)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ASSET_ID, trackId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TITLE, title));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST, artist));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TOTAL_LENGTH, totalLength));
            // The reason here is a caller-supplied string logged unchanged, unlike the enum-based
            // reasons of the ad and skip events, so its format is set entirely by the caller.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_REASON, reason));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
