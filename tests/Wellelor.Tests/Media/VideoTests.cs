using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Com.Google.Android.Exoplayer2.UI;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;
using Cyrodor.Video;
using Wellelor.Tests.UI.Widgets;
using Xunit;

namespace Wellelor.Tests.Media
{
    public class VideoTests
    {
        [Fact]
        public void VideoElementPlaysALocalAssetThroughItsPlayerPausesSeeksAndStopsAtTheEnd()
        {
            File.WriteAllBytes(Asset("clip.wav"), Wav(1200));
            using var player = NewPlayer(out var states);
            using var element = new VideoElement { UseDefaultControls = false, VideoContentMode = VideoContentMode.AspectFill };
            element.SetPlayer(player);
            var view = (PlayerView)element.NativeElement;
            Assert.Same(((ExoVideoPlayer)player.NativePlayer).SimpleExoPlayer, view.Player);
            Assert.Equal(AspectRatioFrameLayout.ResizeModeZoom, view.ResizeMode);
            Assert.False(view.IsControllerVisible);

            player.PlayLocalAsset("clip", "wav");
            Assert.Equal(new[] { PlayerState.Buffering, PlayerState.Playing }, Take(states, 2));
            player.Pause();
            Assert.Equal(PlayerState.Paused, Take(states, 1)[0]);
            player.SeekTo(1000);
            Assert.Equal(1000, view.Player.CurrentPosition);
            player.Play();
            Assert.Equal(new[] { PlayerState.Playing, PlayerState.Stopped }, Take(states, 2));
        }

        [Fact]
        public void MissingAssetStopsThePlayer()
        {
            using var player = NewPlayer(out var states);

            player.PlayLocalAsset("absent", "mp4");

            Assert.Equal(new[] { PlayerState.Buffering, PlayerState.Stopped }, Take(states, 2));
        }

        /// <summary>A player made on the toolkit the app starts (with the video element added), logging each State it reports.</summary>
        static VideoPlayer NewPlayer(out BlockingCollection<PlayerState> states)
        {
            WidgetHost.Start();
            VideoFactory.Setup(WidgetHost.Container);
            var player = new VideoPlayer(ServiceLocator.GetService<IUIThreadQueue>());
            var log = states = new BlockingCollection<PlayerState>();
            player.PropertyChanged += (sender, e) => log.Add(player.State);
            return player;
        }

        static List<PlayerState> Take(BlockingCollection<PlayerState> states, int count)
        {
            var taken = new List<PlayerState>();
            while (taken.Count < count && states.TryTake(out var state, 5000))
                taken.Add(state);
            return taken;
        }

        static string Asset(string name)
        {
            Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Assets"));
            return Path.Combine(AppContext.BaseDirectory, "Assets", name);
        }

        /// <summary>A WAV file of silence: 8 kHz, mono, 16 bit.</summary>
        static byte[] Wav(int milliseconds)
        {
            var data = 16 * milliseconds;
            var wav = new byte[44 + data];
            var header = new BinaryWriter(new MemoryStream(wav));
            header.Write("RIFF"u8); header.Write(36 + data); header.Write("WAVEfmt "u8); header.Write(16);
            header.Write((short)1); header.Write((short)1); header.Write(8000); header.Write(16000);
            header.Write((short)2); header.Write((short)16); header.Write("data"u8); header.Write(data);
            return wav;
        }
    }
}
