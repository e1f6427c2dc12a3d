/*
 * Builds the "Audio Content Started" event for a track in a play session, recording asset id,
 * title, artist, starting position and total length. The list is then handed to
 * SegmentLogger.AddAnalyticsInfoToLog to add the channel's analytics data.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioContentStarted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Content Started";
        private const string PROPERTY_ARTIST = "artist";
        private const string PROPERTY_ASSET_ID = "asset_id";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_TITLE = "title";
        private const string PROPERTY_TOTAL_LENGTH = "total_length";

        public LogAudioContentStarted(string playSessionId, string trackId, string title, string artist, AnalyticsData channelAnalyticsData, int position, int totalLength)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ASSET_ID, trackId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TITLE, title));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST, artist));
            // Position and length are integers in the caller's unit. They use the same keys as the
            // completed and skipped events, so those events can be compared per session_id.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TOTAL_LENGTH, totalLength));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
