/*
 * Builds the metadata map for a TV episode from its optional release and broadcast dates, title,
 * season and episode numbers and series title.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cyrodor.Chromecast.Model
{
    public class TvShowMediaData : BaseMediaData
    {
        public override MediaType MediaType => MediaType.TvShow;

        public DateTime? BroadcastDate { get; set; }
        public int? EpisodeNumber { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public int? SeasonNumber { get; set; }
        /// <summary>
        /// SeriesTitle and the inherited Title are separate keys, and either one can be sent
        /// without the other.
        /// </summary>
        public string SeriesTitle { get; set; }

        public TvShowMediaData(string content, string contentType, StreamType streamType)
            : base(content, contentType, streamType)
        {
        }

        public override Dictionary<MetadataKey, string> CreateRawMetaData()
        {
            var rawMetadata = new Dictionary<MetadataKey, string>();

            if (this.ReleaseDate.HasValue)
            {
                rawMetadata.Add(MetadataKey.ReleaseDate, this.ReleaseDate.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            // Release and broadcast dates are independent keys with the same round-trip invariant
            // format, so an episode can carry both.
            if (this.BroadcastDate.HasValue)
            {
                rawMetadata.Add(MetadataKey.BroadcastDate, this.BroadcastDate.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(this.Title))
            {
                rawMetadata.Add(MetadataKey.Title, this.Title);
            }

            if (this.SeasonNumber.HasValue)
            {
                // Season 3, episode 7 gives "3" and "7"; a null number omits its key rather than
                // sending 0.
                rawMetadata.Add(MetadataKey.SeasonNumber, this.SeasonNumber.Value.ToString());
            }

            if (this.EpisodeNumber.HasValue)
            {
                rawMetadata.Add(MetadataKey.EpisodeNumber, this.EpisodeNumber.Value.ToString());
            }

            if (!string.IsNullOrEmpty(this.SeriesTitle))
            {
                rawMetadata.Add(MetadataKey.SeriesTitle, this.SeriesTitle);
            }

            return rawMetadata;
        }
    }
}
