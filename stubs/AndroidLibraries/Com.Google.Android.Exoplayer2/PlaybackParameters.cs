// Stand-in for ExoPlayer 2.1x PlaybackParameters: playback speed and pitch.
namespace Com.Google.Android.Exoplayer2
{
    public partial class PlaybackParameters : Java.Lang.Object
    {
        public PlaybackParameters(float speed, float pitch) { Speed = speed; Pitch = pitch; }
        public float Speed { get; }
        public float Pitch { get; }
    }
}
