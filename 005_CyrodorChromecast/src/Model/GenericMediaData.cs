/*
 * Builds the metadata map for generic media from an optional release date, artist, subtitle and
 * title, adding a key only when the value is present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cyrodor.Chromecast.Model
{
    public class GenericMediaData : BaseMediaData, IGenericMediaData
    {
        public override MediaType MediaType { get; }

        public string Artist { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public string Subtitle { get; set; }

        public GenericMediaData(string content, string contentType, StreamType streamType)
            : base(content, contentType, streamType)
        {
        }

        public override Dictionary<MetadataKey, string> CreateRawMetaData()
        {
            var rawMetadata = new Dictionary<MetadataKey, string>();

            if (this.ReleaseDate.HasValue)
            {
                // The round-trip format under invariant culture yields ISO 8601 text with seven
                // fractional digits, a trailing Z for UTC values and an offset for local ones.
                rawMetadata.Add(MetadataKey.ReleaseDate, this.ReleaseDate.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(this.Artist))
            {
                rawMetadata.Add(MetadataKey.Artist, this.Artist);
            }

            if (!string.IsNullOrEmpty(this.Subtitle))
            {
                rawMetadata.Add(MetadataKey.Subtitle, this.Subtitle);
            }

            // Null and empty strings are both skipped, so an empty Title produces no key rather
            // than an empty value.
            if (!string.IsNullOrEmpty(this.Title))
            {
                rawMetadata.Add(MetadataKey.Title, this.Title);
            }

            return rawMetadata;
        }
    }
}
