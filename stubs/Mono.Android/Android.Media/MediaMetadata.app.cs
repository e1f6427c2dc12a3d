// Stand-in for android.media.MediaMetadata: the texts, numbers and bitmaps of what plays, and the
// description made of them (title, subtitle, icon) that notifications and browsers show.
using System.Collections.Generic;

namespace Android.Media
{
    public sealed partial class MediaMetadata : Java.Lang.Object
    {
        public const string MetadataKeyTitle = "android.media.metadata.TITLE";
        public const string MetadataKeyArtist = "android.media.metadata.ARTIST";
        public const string MetadataKeyAlbum = "android.media.metadata.ALBUM";
        public const string MetadataKeyAlbumArtist = "android.media.metadata.ALBUM_ARTIST";
        public const string MetadataKeyAlbumArt = "android.media.metadata.ALBUM_ART";
        public const string MetadataKeyDuration = "android.media.metadata.DURATION";

        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public string GetString(string key) => values.TryGetValue(key, out var value) ? value as string : null;
        public long GetLong(string key) => values.TryGetValue(key, out var value) && value is long number ? number : 0L;
        public global::Android.Graphics.Bitmap GetBitmap(string key) => values.TryGetValue(key, out var value) ? value as global::Android.Graphics.Bitmap : null;

        /// <summary>Title, then artist (or album artist) as subtitle, then album as description.</summary>
        public MediaDescription Description => new MediaDescription.Builder()
            .SetTitle(GetString(MetadataKeyTitle))
            .SetSubtitle(GetString(MetadataKeyArtist) ?? GetString(MetadataKeyAlbumArtist))
            .SetDescription(GetString(MetadataKeyAlbum))
            .SetIconBitmap(GetBitmap(MetadataKeyAlbumArt))
            .Build();

        public sealed partial class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, object> values = new Dictionary<string, object>();

            /// <summary>
            /// Any key is accepted here, whereas Android throws when a known key has another type,
            /// such as a duration given as text.
            /// </summary>
            public Builder PutString(string key, string value) { values[key] = value; return this; }
            public Builder PutLong(string key, long value) { values[key] = value; return this; }
            public Builder PutBitmap(string key, global::Android.Graphics.Bitmap value) { values[key] = value; return this; }

            public MediaMetadata Build()
            {
                var metadata = new MediaMetadata();
                foreach (var entry in values)
                    metadata.values[entry.Key] = entry.Value;
                return metadata;
            }
        }
    }
}
