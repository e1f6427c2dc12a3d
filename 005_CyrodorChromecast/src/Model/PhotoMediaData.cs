/*
 * Builds the metadata map for a photo from its optional creation date, title, artist, pixel size
 * and location, adding each one only when it is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cyrodor.Chromecast.Model
{
    public class PhotoMediaData : BaseMediaData, IPhotoMediaData
    {
        public override MediaType MediaType => MediaType.Photo;

        public string Artist { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? Height { get; set; }
        /// <summary>
        /// Latitude and longitude are independent: setting one without the other sends just that
        /// key.
        /// </summary>
        public double? LocationLatitude { get; set; }
        public double? LocationLongitude { get; set; }
        public string LocationName { get; set; }
        public int? Width { get; set; }

        public PhotoMediaData(string content, string contentType, StreamType streamType)
            : base(content, contentType, streamType)
        {
        }

        public override Dictionary<MetadataKey, string> CreateRawMetaData()
        {
            var rawMetadata = new Dictionary<MetadataKey, string>();

            if (this.CreationDate.HasValue)
            {
                // A creation date takes the place of a release date here and uses the same
                // round-trip invariant format as the other media types.
                rawMetadata.Add(MetadataKey.CreationDate, this.CreationDate.Value.ToString("o", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(this.Title))
            {
                rawMetadata.Add(MetadataKey.Title, this.Title);
            }

            if (!string.IsNullOrEmpty(this.Artist))
            {
                rawMetadata.Add(MetadataKey.Artist, this.Artist);
            }

            if (this.Width.HasValue)
            {
                // Width and height go in as plain integers, so 1920 by 1080 gives "1920" and
                // "1080".
                rawMetadata.Add(MetadataKey.Width, this.Width.Value.ToString());
            }

            if (this.Height.HasValue)
            {
                rawMetadata.Add(MetadataKey.Height, this.Height.Value.ToString());
            }

            if (!string.IsNullOrEmpty(this.LocationName))
            {
                rawMetadata.Add(MetadataKey.LocationName, this.LocationName);
            }

            if (this.LocationLatitude.HasValue)
            {
                // Invariant culture keeps a dot as the decimal separator: 12.5 stays "12.5" even
                // on a device whose locale writes "12,5".
                rawMetadata.Add(MetadataKey.LocationLatitude, this.LocationLatitude.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (this.LocationLongitude.HasValue)
            {
                rawMetadata.Add(MetadataKey.LocationLongitude, this.LocationLongitude.Value.ToString(CultureInfo.InvariantCulture));
            }

            return rawMetadata;
        }
    }
}
