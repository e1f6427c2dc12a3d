// Stand-in for Android.Media.AudioAttributes and its Builder: holds the legacy stream type.
namespace Android.Media
{
    public partial class AudioAttributes : Java.Lang.Object
    {
        public Stream LegacyStreamType { get; private set; } = Stream.Music;

        public partial class Builder : Java.Lang.Object
        {
            readonly AudioAttributes attributes = new AudioAttributes();

            public Builder SetLegacyStreamType(Stream streamType)
            {
                attributes.LegacyStreamType = streamType;
                return this;
            }

            /// <summary>
            /// Returns the builder's own object, so later setter calls change it, whereas Android
            /// builds a new one.
            /// </summary>
            public AudioAttributes Build() => attributes;
        }
    }
}
