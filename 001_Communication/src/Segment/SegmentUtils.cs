/*
 * Helpers for Segment logging: a cached camel-case to UPPER_UNDERSCORE converter that the event
 * classes apply to enum names, a mapping from a like-status change to a like command, and a logger
 * extension that tracks only when session analytics info exists.
 */
using Communication.Segment.SegmentLogs;
using Communication.Wellelor;
using System;
using System.Linq;
using System.Collections.Concurrent;

namespace Communication.Segment
{
    public static class SegmentUtils
    {
        /// <summary>
        /// Maps each input to its converted text; shared across threads and never cleared.
        /// </summary>
        static readonly ConcurrentDictionary<string, string> camelStorage = new ConcurrentDictionary<string, string>();

        public static string ConvertCamelCaseToUpperUnderscore(string camelCaseString)
        {
            if (!camelStorage.TryGetValue(camelCaseString, out string converted))
            {
                // Index 0 never gets an underscore, so "PrerollAd" becomes "Preroll_Ad", then
                // "PREROLL_AD"; adjacent capitals each split, so "ABTest" gives "A_B_TEST".
                converted = string.Concat(camelCaseString.Select((x, i) => i > 0 && char.IsUpper(x) 
                        ? "_" + x.ToString() 
                        : x.ToString()))
                    .ToUpperInvariant();

                // Two threads that miss at once both compute the same text, so the second write
                // only repeats the first.
                camelStorage[camelCaseString] = converted;
            }

            return converted;
        }

        public static LikeCommand? GetLikeStatusString(LikeStatus oldLikeStatus, LikeStatus newLikeStatus)
        {
            if (newLikeStatus == LikeStatus.Liked)
                return LikeCommand.Like;

            if (newLikeStatus == LikeStatus.Banned)
                return LikeCommand.Ban;

            // Clearing a status yields the undo command for the old one; any other old status
            // falls through to null.
            if (newLikeStatus == LikeStatus.Unspecified || newLikeStatus == default(LikeStatus))
            {
                if (oldLikeStatus == LikeStatus.Liked)
                    return LikeCommand.UnLike;

                if (oldLikeStatus == LikeStatus.Banned)
                    return LikeCommand.UnBan;
            }

            return null;
        }

        public static void TrackIfAnalyticsDataIsValid(this ISegmentLogger logger, SegmentLog segmentLog)
        {
            // Without session analytics info, the event is dropped here without any error.
            if (logger.SessionAnalyticsInfo != null)
                logger.Track(segmentLog);
        }
    }
}
