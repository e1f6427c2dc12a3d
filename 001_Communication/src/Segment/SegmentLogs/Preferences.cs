/*
 * Defines the Segment events sent when a user changes a like preference on an artist, a track or a
 * channel. Each constructor first records the like command and the LikeStatusChangedFrom source,
 * then adds the item's own fields. As its last step it hands the channel analytics data and the
 * event's Properties list to SegmentLogger.AddAnalyticsInfoToLog.
 */
using System.Collections.Generic;
using Communication.Wellelor;
using Communication.Wellelor.Model;

namespace Communication.Segment.SegmentLogs
{
    public class LogArtistPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Artist Preference Modified";

        private const string PROPERTY_ARTIST_ID = "artist_id";
        private const string PROPERTY_ARTIST_NAME = "artist_name";

        private const string PROPERTY_FROM = "from";

        private const string PROPERTY_LIKE_STATUS = "action";

        public LogArtistPreferenceModified(LikeCommand likeCommand, string artistId, string artistName, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;

            // The command name is only upper-cased with the invariant culture, not run through
            // ConvertCamelCaseToUpperUnderscore, so no underscores are inserted between words; the
            // key is action even though the constant is named for like status.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_ARTIST_ID, artistId));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_ARTIST_NAME, artistName));
            // The source enum is sent as its raw ToString name, without any case conversion.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            // Runs after the event's own properties are added and passes the same Properties list
            // to the helper together with the channel analytics data.
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }

    public class LogTrackPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Track Preference Modified";

        private const string PROPERTY_ARTIST_IDS = "artist_ids";
        private const string PROPERTY_ARTIST_NAMES = "artist_names";

        private const string PROPERTY_FROM = "from";

        private const string PROPERTY_LIKE_STATUS = "action";

        /// <summary>
        /// The track ID and title are sent under the asset_id and asset_title keys.
        /// </summary>
        private const string PROPERTY_TRACK_ID = "asset_id";
        private const string PROPERTY_TRACK_TITLE = "asset_title";

        /// <summary>
        /// The parameter order puts artist names before artist IDs, so callers must not swap the
        /// two lists.
        /// </summary>
        public LogTrackPreferenceModified(LikeCommand likeCommand, string trackId, string trackTitle, List<string> artistNames, List<string> artistIds, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TRACK_ID, trackId));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_TRACK_TITLE, trackTitle));
            // Artist names and IDs are sent as two separate string array properties built from the
            // given lists.
            Properties.Add(
                new SegmentLogStringArrayProperty(PROPERTY_ARTIST_NAMES, artistNames));
            Properties.Add(
                new SegmentLogStringArrayProperty(PROPERTY_ARTIST_IDS, artistIds));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }

    public class LogChannelPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Channel Preference Modified";

        private const string PROPERTY_FROM = "from";

        private const string PROPERTY_LIKE_STATUS = "action";

        /// <summary>
        /// Takes no channel ID of its own; apart from the action and the source, this event's data
        /// comes only through the analytics helper call.
        /// </summary>
        public LogChannelPreferenceModified(LikeCommand likeCommand, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, Properties);
        }
    }
}
