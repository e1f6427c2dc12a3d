/*
 * Builds the metadata map for a movie from an optional release date, title, subtitle and studio.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cyrodor.Chromecast.Model
{
    public class MovieMediaData : BaseMediaData, IMovieMediaData
    {
        public override MediaType MediaType => MediaType.Movie;

        public DateTime? ReleaseDate { get; set; }
        public string Studio { get; set; }
        public string Subtitle { get; set; }

        public MovieMediaData(string content, string contentType, StreamType streamType)
            : base(content, contentType, streamType)
        {
        }

        public override Dictionary<MetadataKey, string> CreateRawMetaData()
        {
            var rawMetadata = new Dictionary<MetadataKey, string>();

            if (this.ReleaseDate.HasValue)
            {
                // Formatted with the round-trip pattern under invariant culture, so the text does
                // not change with the device's locale.
                rawMetadata.Add(MetadataKey.ReleaseDate, this.ReleaseDate.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            // Each key is added at most once per call, so Dictionary.Add cannot throw for a
            // duplicate; a null or empty string adds nothing.
            if (!string.IsNullOrEmpty(this.Title))
            {
                rawMetadata.Add(MetadataKey.Title, this.Title);
            }

            if (!string.IsNullOrEmpty(this.Subtitle))
            {
                rawMetadata.Add(MetadataKey.Subtitle, this.Subtitle);
            }

            if (!string.IsNullOrEmpty(this.Studio))
            {
                rawMetadata.Add(MetadataKey.Studio, this.Studio);
            }

            return rawMetadata;
        }
    }
}
