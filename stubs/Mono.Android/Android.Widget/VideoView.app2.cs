// Stand-in for Android.Widget.VideoView: setting a video and its prepared listener prepares it (Duration, a 30 s clip
// unless set); while started the position follows the clock; the device can fail or complete playback.
using System.Diagnostics;
using Android.Media;

namespace Android.Widget
{
    public partial class VideoView : Android.Views.SurfaceView
    {
        readonly Stopwatch clock = new Stopwatch();
        int startPosition;
        MediaPlayer.IOnPreparedListener preparedListener;
        MediaPlayer.IOnErrorListener errorListener;
        MediaPlayer.IOnCompletionListener completionListener;

        public VideoView(Android.Content.Context context) : base(context) { }

        public Android.Net.Uri VideoUri { get; private set; }
        public int Duration { get; set; } = 30000;
        public bool IsPlaying => clock.IsRunning;
        public int CurrentPosition => System.Math.Min(Duration, startPosition + (int)clock.ElapsedMilliseconds);

        public void SetVideoURI(Android.Net.Uri uri)
        {
            VideoUri = uri;
            startPosition = 0;
            clock.Reset();
        }

        public void SetOnPreparedListener(MediaPlayer.IOnPreparedListener listener)
        {
            preparedListener = listener;
            if (VideoUri != null)
                listener?.OnPrepared(null);
        }

        public void SetOnErrorListener(MediaPlayer.IOnErrorListener listener) => errorListener = listener;
        public void SetOnCompletionListener(MediaPlayer.IOnCompletionListener listener) => completionListener = listener;

        public void Start() => clock.Start();

        public void Pause()
        {
            startPosition = CurrentPosition;
            clock.Reset();
        }

        public void SeekTo(int msec)
        {
            startPosition = msec;
            if (clock.IsRunning)
                clock.Restart();
        }

        public void StopPlayback()
        {
            clock.Reset();
            startPosition = 0;
        }

        /// <summary>The media can't be played.</summary>
        public void Fail(MediaError what) => errorListener?.OnError(null, what, 0);

        /// <summary>Playback reaches the end.</summary>
        public void Complete()
        {
            startPosition = Duration;
            clock.Reset();
            completionListener?.OnCompletion(null);
        }
    }
}
