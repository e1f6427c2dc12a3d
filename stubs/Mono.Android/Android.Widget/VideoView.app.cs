// Stand-in for android.widget.VideoView: plays one video from a URI. Preparing takes the media's
// duration (DefaultDurationMs here, as the stand-in plays no real media); playback time runs with the
// clock while started; Complete and Fail stand for the media reaching its end or failing.
using System.Diagnostics;

namespace Android.Widget
{
    public partial class VideoView : global::Android.Views.View
    {
        public static int DefaultDurationMs { get; set; } = 15000;

        readonly Stopwatch clock = new Stopwatch();
        int startPosition;
        global::Android.Media.MediaPlayer.IOnPreparedListener prepared;
        global::Android.Media.MediaPlayer.IOnCompletionListener completion;
        global::Android.Media.MediaPlayer.IOnErrorListener error;

        public VideoView(global::Android.Content.Context context) : base(context) { }

        public global::Android.Net.Uri VideoUri { get; private set; }
        public int Duration { get; private set; } = -1;
        public bool IsPlaying => clock.IsRunning;
        public int CurrentPosition => System.Math.Min(startPosition + (int)clock.ElapsedMilliseconds, System.Math.Max(Duration, 0));

        /// <summary>Preparing is asynchronous on Android: a listener set just after the URI still hears of it.</summary>
        public void SetOnPreparedListener(global::Android.Media.MediaPlayer.IOnPreparedListener listener)
        {
            prepared = listener;
            if (VideoUri != null && !clock.IsRunning && startPosition == 0)
                listener?.OnPrepared(null);
        }
        public void SetOnCompletionListener(global::Android.Media.MediaPlayer.IOnCompletionListener listener) => completion = listener;
        public void SetOnErrorListener(global::Android.Media.MediaPlayer.IOnErrorListener listener) => error = listener;

        public void SetVideoURI(global::Android.Net.Uri uri)
        {
            VideoUri = uri;
            clock.Reset();
            startPosition = 0;
            Duration = DefaultDurationMs;
            prepared?.OnPrepared(null);
        }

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

        public void Complete()
        {
            StopPlayback();
            completion?.OnCompletion(null);
        }

        public void Fail()
        {
            StopPlayback();
            error?.OnError(null, global::Android.Media.MediaError.Unknown, 0);
        }
    }
}
