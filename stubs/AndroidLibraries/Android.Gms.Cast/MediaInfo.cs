// Stand-in for Play services MediaInfo and its Builder: what a receiver is asked to load.
namespace Android.Gms.Cast
{
    public partial class MediaInfo : Java.Lang.Object
    {
        public const int StreamTypeNone = 0;
        public const int StreamTypeBuffered = 1;
        public const int StreamTypeLive = 2;
        public const int StreamTypeInvalid = -1;

        public string ContentId { get; private set; }
        public string ContentType { get; private set; }
        public int StreamType { get; private set; } = StreamTypeBuffered;
        public long StreamDuration { get; private set; } = -1;
        public MediaMetadata Metadata { get; private set; }
        public Org.Json.JSONObject CustomData { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly MediaInfo info = new MediaInfo();

            public Builder(string contentId) { info.ContentId = contentId; }

            public Builder SetContentType(string contentType) { info.ContentType = contentType; return this; }
            /// <summary>
            /// Any int is stored here, even StreamTypeInvalid, whereas Play services throws
            /// IllegalArgumentException for a value outside its stream types.
            /// </summary>
            public Builder SetStreamType(int streamType) { info.StreamType = streamType; return this; }
            public Builder SetStreamDuration(long duration) { info.StreamDuration = duration; return this; }
            public Builder SetMetadata(MediaMetadata metadata) { info.Metadata = metadata; return this; }
            public Builder SetCustomData(Org.Json.JSONObject customData) { info.CustomData = customData; return this; }
            public MediaInfo Build() => info;
        }
    }
}
