/*
 * Builds the metadata map for a music track from its optional text fields, release date and disc
 * and track numbers, adding each one only when it is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cyrodor.Chromecast.Model
{
    public class MusicTrackMediaData : BaseMediaData, IMusicTrackMediaData
    {
        public override MediaType MediaType => MediaType.MusicTrack;

        public string AlbumArtist { get; set; }
        public string AlbumTitle { get; set; }
        public string Artist { get; set; }
        public string Composer { get; set; }
        /// <summary>
        /// Nullable so that no value and a value of 0 differ: null omits the key, while 0 is sent
        /// as "0".
        /// </summary>
        public int? DiscNumber { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public int? TrackNumber { get; set; }

        public MusicTrackMediaData(string content, string contentType, StreamType streamType)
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

            if (!string.IsNullOrEmpty(this.Title))
            {
                rawMetadata.Add(MetadataKey.Title, this.Title);
            }

            if (!string.IsNullOrEmpty(this.Artist))
            {
                rawMetadata.Add(MetadataKey.Artist, this.Artist);
            }

            // Album artist and track artist go under separate keys; setting only Artist leaves
            // AlbumArtist out.
            if (!string.IsNullOrEmpty(this.AlbumArtist))
            {
                rawMetadata.Add(MetadataKey.AlbumArtist, this.AlbumArtist);
            }

            if (!string.IsNullOrEmpty(this.AlbumTitle))
            {
                rawMetadata.Add(MetadataKey.AlbumTitle, this.AlbumTitle);
            }

            if (!string.IsNullOrEmpty(this.Composer))
            {
                rawMetadata.Add(MetadataKey.Composer, this.Composer);
            }

            if (this.DiscNumber.HasValue)
            {
                // Plain integer text: DiscNumber 2 and TrackNumber 11 give "2" and "11", and when
                // both are null the map gets no number keys.
                rawMetadata.Add(MetadataKey.DiscNumber, this.DiscNumber.Value.ToString());
            }

            if (this.TrackNumber.HasValue)
            {
                rawMetadata.Add(MetadataKey.TrackNumber, this.TrackNumber.Value.ToString());
            }

            // A track with nothing set returns an empty dictionary, not null.
            return rawMetadata;
        }
    }
}
