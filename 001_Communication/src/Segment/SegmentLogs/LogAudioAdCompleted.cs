/*
 * Builds the "Audio Ad Completed" event for an ad played in a session. It records the session and
 * track ids, the playback position and total length, the ad source, the completion reason and
 * free-text details. Both enum arguments are logged by member name through
 * SegmentUtils.ConvertCamelCaseToUpperUnderscore, while the other values go in as given. The
 * filled Properties list is then passed to SegmentLogger.AddAnalyticsInfoToLog with the channel's
 * analytics data.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogAudioAdCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Ad Completed";
        private const string PROPERTY_AD_SOURCE = "ad_source";
        private const string PROPERTY_ASSET_ID = "asset_id";
        private const string PROPERTY_COMPLETION_DETAILS = "completion_details";
        private const string PROPERTY_COMPLETION_REASON = "completion_reason";
        private const string PROPERTY_PLAY_SESSION_ID = "session_id";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_TOTAL_LENGTH = "total_length";

        public LogAudioAdCompleted(string playSessionId, string trackId, AnalyticsData channelAnalyticsData, int position, int totalLength, AudioAdSource adSource, AudioAdCompletionReason completionReason, string completionDetails)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            // trackId is stored under the key asset_id, so reports must query that name.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ASSET_ID, trackId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TOTAL_LENGTH, totalLength));
            // An enum value with no named member reaches the converter as its numeric text,
            // because enum ToString returns the number in that case.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AD_SOURCE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(adSource.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_COMPLETION_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(completionReason.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_COMPLETION_DETAILS, completionDetails));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
