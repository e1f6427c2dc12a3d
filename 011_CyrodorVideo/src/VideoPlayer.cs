using System;
using System.ComponentModel;
using Com.Google.Android.Exoplayer2;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;

namespace Cyrodor.Video
{
    /// <summary>
    /// Plays one video on an ExoVideoPlayer made on the application context. The player's state
    /// changes are brought to the UI thread, where State changes and PropertyChanged is raised.
    /// </summary>
    public class VideoPlayer : IVideoPlayer, INotifyPropertyChanged, IDisposable
    {
        private readonly IUIThreadQueue uiThread;
        private ExoVideoPlayer player;
        private PlayerState state = PlayerState.Stopped;

        public VideoPlayer(IUIThreadQueue uiThread)
        {
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            player = new ExoVideoPlayer(ServiceLocator.GetService<AndroidApplicationContext>());
            player.StateChanged += OnStateChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the video may play on an external screen (AirPlay); Android has no such route.
        /// </summary>
        public bool AllowExternalPlayback { get; set; }

        public object NativePlayer => player;

        public PlayerState State
        {
            get => state;
            private set
            {
                if (state == value)
                    return;
                state = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State)));
            }
        }

        /// <summary>
        /// Plays the asset name.extension packaged with the app from its start.
        /// </summary>
        public void PlayLocalAsset(string name, string extension)
        {
            player.Prepare(Android.Net.Uri.Parse("asset:///" + name + "." + extension));
            Play();
        }

        public void Play()
        {
            player.SimpleExoPlayer.PlayWhenReady = true;
        }

        public void Pause()
        {
            player.SimpleExoPlayer.PlayWhenReady = false;
        }

        public void SeekTo(long positionMs)
        {
            player.SimpleExoPlayer.SeekTo(positionMs);
        }

        public void Dispose()
        {
            if (player != null)
            {
                player.StateChanged -= OnStateChanged;
                player.Dispose();
                player = null;
            }
        }

        private void OnStateChanged(bool playWhenReady, int playbackState)
        {
            PlayerState newState = playbackState == ExoPlayer.StateBuffering ? PlayerState.Buffering
                : playbackState != ExoPlayer.StateReady ? PlayerState.Stopped
                : playWhenReady ? PlayerState.Playing : PlayerState.Paused;
            uiThread.Post(() => State = newState);
        }
    }
}
