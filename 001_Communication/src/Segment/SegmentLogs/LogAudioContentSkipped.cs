/*
 * Builds the "Audio Content Skipped" event with the same track fields as the started and completed
 * events, plus a skip_reason. SegmentLogger.AddAnalyticsInfoToLog then receives the same property
 * list together with the channel's analytics data.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioContentSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Audio Content Skipped";
        private const string PROPERTY_ARTIST = "artist";
        private const string PROPERTY_ASSET_ID = "asset_id";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_SKIP_REASON = "skip_reason";
        private const string PROPERTY_TITLE = "title";
        private const string PROPERTY_TOTAL_LENGTH = "total_length";

        public LogAudioContentSkipped(string playSessionId, string trackId, string title, string artist, AnalyticsData channelAnalyticsData, int position, int totalLength, AudioSkipReason reason)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ASSET_ID, trackId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TITLE, title));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST, artist));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TOTAL_LENGTH, totalLength));
            // The reason is sent as the raw enum member name, without the camel-case conversion
            // used by other events. A member written as FooBar would therefore be logged as
            // FooBar, and renaming a member changes the logged value.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SKIP_REASON, reason.ToString()));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
