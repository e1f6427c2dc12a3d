// Stand-in for Play services MediaMetadata: a media type and its string values by key.
using System.Collections.Generic;

namespace Android.Gms.Cast
{
    public partial class MediaMetadata : Java.Lang.Object
    {
        public const int MediaTypeGeneric = 0;
        public const int MediaTypeMovie = 1;
        public const int MediaTypeTvShow = 2;
        public const int MediaTypeMusicTrack = 3;
        public const int MediaTypePhoto = 4;

        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public MediaMetadata(int mediaType) { MediaType = mediaType; }

        public int MediaType { get; }

        /// <summary>
        /// Any key is accepted here, whereas Play services throws IllegalArgumentException for a
        /// predefined key that is not a string key.
        /// </summary>
        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
    }
}
