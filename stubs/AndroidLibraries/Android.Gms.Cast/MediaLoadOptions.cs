// Stand-in for Play services MediaLoadOptions and its Builder: autoplay and start position.
namespace Android.Gms.Cast
{
    public partial class MediaLoadOptions : Java.Lang.Object
    {
        public bool Autoplay { get; private set; } = true;
        public long PlayPosition { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly MediaLoadOptions options = new MediaLoadOptions();

            public Builder SetAutoplay(bool autoplay) { options.Autoplay = autoplay; return this; }
            public Builder SetPlayPosition(long playPosition) { options.PlayPosition = playPosition; return this; }
            public MediaLoadOptions Build() => options;
        }
    }
}
