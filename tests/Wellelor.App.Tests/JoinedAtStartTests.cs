/*
 * Runs the parts the start registers against the platform test doubles: QR scanning from a camera
 * frame, a cast session, audio watermark detection and the looping background video. Each test
 * feeds its input into a double (a camera frame, a media router device, a microphone file) and
 * then waits on a TaskCompletionSource or SpinUntil for the asynchronous result. Every wait has a
 * timeout, so a missing result fails the test instead of hanging it.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Gms.Cast;
using Android.Hardware;
using Android.Media;
using AndroidX.MediaRouter.Media;
using Cyrodor.Chromecast;
using Cyrodor.Chromecast.Context;
using Cyrodor.Chromecast.Model;
using Cyrodor.QRScanner;
using Cyrodor.UI.Widget;
using Cyrodor.Video;
using Cyrodor.Watermark;
using Wellelor.Core.Page;
using Xunit;
using ZXing;
using ZXing.QrCode;

namespace Wellelor.Tests.App
{
    /// <summary>The parts the start registers (QR scanning, cast, watermark, video), each run from the app's container.</summary>
    public class JoinedAtStartTests
    {
        /// <summary>
        /// Records whether a scan was attempted and completes Text with the first decoded result;
        /// TrySetResult ignores any later ones.
        /// </summary>
        private sealed class ScanResult : IQRScannerDelegate
        {
            public readonly TaskCompletionSource<string> Text = new TaskCompletionSource<string>();
            public bool Attempted;
            public void OnScanAttempt() => Attempted = true;
            public void OnScanResult(string text) => Text.TrySetResult(text);
        }

        [Fact]
        public async Task QRScanAsksTheLauncherScreenForTheCameraAndReadsTheCodeOnlyOnceTheUserAllowsIt()
        {
            // Evaluating the container first makes sure the host is built before the camera and
            // permission doubles are set up.
            _ = AppHost.Container;
            var matrix = new QRCodeWriter().encode("https://wellelor.example/pair/4711", BarcodeFormat.QR_CODE, 240, 240);
            // Flattens the matrix row-major into grey bytes, dark modules 0 and light 255; index i
            // maps to column i % width and row i / width, so with width 240, index 241 is column
            // 1, row 1.
            var grey = new byte[matrix.Width * matrix.Height];
            for (var i = 0; i < grey.Length; i++)
                grey[i] = matrix[i % matrix.Width, i / matrix.Width] ? (byte)0 : (byte)255;
            // The camera double shows this frame to whatever scans it next.
            Camera.PlaceInView(grey, matrix.Width, matrix.Height);
            var result = new ScanResult();

            var scanner = AppHost.Get<IQRCodeScannerBehavior>();
            scanner.Delegate = result;
            // With the camera permission refused, the scan never runs: no attempt and no text
            // within 500 ms.
            global::Android.App.Activity.SetUserRefuses(global::Android.Manifest.Permission.Camera, true);
            // OnCreate runs before the first ScanBarcode, and both run on the main thread.
            AppHost.Host.OnMain(() => { scanner.OnCreate(); scanner.ScanBarcode(); });
            Assert.False(result.Text.Task.Wait(500));
            Assert.False(result.Attempted);

            global::Android.App.Activity.SetUserRefuses(global::Android.Manifest.Permission.Camera, false);
            // While another app holds the camera the scan ends without a result; once it lets go, the next scan reads.
            var held = Camera.Open();
            AppHost.Host.OnMain(scanner.ScanBarcode);
            // Attempted turns true while no text arrives, so the scan ran but could not read while
            // the camera was held.
            Assert.True(SpinWait.SpinUntil(() => result.Attempted, 5000));
            Assert.False(result.Text.Task.Wait(500));
            // Releasing the camera lets the third scan open it and decode the frame.
            held.Release();
            AppHost.Host.OnMain(scanner.ScanBarcode);

            Assert.Equal("https://wellelor.example/pair/4711", await result.Text.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public async Task ACastSessionPlaysAServerSongOnTheDevice()
        {
            // Registers a device named kitchen with the media router double so that Connect can
            // find it by that id.
            MediaRouter.AddDevice(new CastDevice("kitchen", "Kitchen"));
            var cast = AppHost.Get<IChromecastContext>();
            // The receiver the app's cast setup names (that setup is not part of this code base): the default media receiver.
            cast.AppId = "CC1AD845";
            var started = new TaskCompletionSource();
            // The handler is subscribed before Connect so the start event cannot be missed.
            cast.SessionStarted += () => started.TrySetResult();

            cast.Connect("kitchen");
            await started.Task.WaitAsync(TimeSpan.FromSeconds(5));
            // The song is served as buffered WAV from the server replacement's media path.
            var song = new MusicTrackMediaData(AppHost.Server.BaseUrl + "media/songs/t-highway-song.wav", "audio/wav", StreamType.Buffered) { Title = "Highway Song" };
            Assert.Equal(ChromecastResult.Success, await cast.LoadMediaAsync(song));
            cast.Disconnect(true);
        }

        [Fact]
        public void TheWatermarkIsFoundInTheMicrophoneAudio()
        {
            // 9600 silent 16-bit samples with a fixed 12-sample pattern copied in at offset 5000;
            // BlockCopy turns them into 19200 bytes in memory order.
            var samples = new short[9600];
            new short[] { 0x4153, 0x504D, 0x4445, 0x5431, 0xC, 0x0, 0xF, 0xF, 0xE, 0xE, 0x0, 0x1 }.CopyTo(samples, 5000);
            var bytes = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
            // The microphone double reads its recording from this temporary file.
            AudioRecord.MicrophoneFile = Path.GetTempFileName();
            File.WriteAllBytes(AudioRecord.MicrophoneFile, bytes);
            var found = new TaskCompletionSource<string>();

            using var watermark = AppHost.Get<IWatermark>();
            // Only the first code found completes the task; the confidence value is ignored.
            watermark.OnCodeFound = (code, confidence) => found.TrySetResult(code);
            watermark.StartRecord();

            Assert.True(found.Task.Wait(5000));
            Assert.Equal("C0FFEE01", found.Task.Result);
            watermark.StopRecord();
        }

        [Fact]
        public void TheIntroVideoPlaysBehindThePagesLoopsAndAPageBackgroundHidesIt()
        {
            // The main layout the app set at start, and the app's own intro asset (a 3 s clip).
            var layout = (WellelorMainLayerLayout)AppHost.Get<ILayerService>().MainLayerLayout;
            var manager = AppHost.Get<IBackgroundManager>();

            // PlayBackgroundVideo adds a video element as the first child of the background
            // container.
            AppHost.Host.OnMain(manager.PlayBackgroundVideo);
            var video = Assert.IsType<VideoElement>(layout.BackgroundContainer.GetChild(0));
            var player = ((Com.Google.Android.Exoplayer2.UI.PlayerView)video.NativeElement).Player;
            // Waits up to 5 s for the player to be ready and set to play.
            Assert.True(SpinWait.SpinUntil(() => player.PlaybackState == Com.Google.Android.Exoplayer2.ExoPlayer.StateReady && player.PlayWhenReady, 5000));
            Assert.Equal(3000, player.Duration);
            // Past its end the manager seeks back to 0 and the intro plays on.
            Assert.True(SpinWait.SpinUntil(() => player.CurrentPosition >= 2500, 5000));
            // A position below 2000 ms after reaching 2500 ms shows the jump back to the start.
            Assert.True(SpinWait.SpinUntil(() => player.CurrentPosition < 2000, 3000));
            Assert.Equal(Com.Google.Android.Exoplayer2.ExoPlayer.StateReady, player.PlaybackState);
            Assert.True(player.PlayWhenReady);
            // Setting a page background hides the video and stops it playing.
            AppHost.Host.OnMain(() => manager.SetBackground(Background.Movies));
            Assert.Equal(Cyrodor.UI.Property.Interface.Visibility.Gone, video.Visibility);
            Assert.False(player.PlayWhenReady);
            // Leaving the app and coming back does not restart the hidden video.
            AppHost.Host.Pause();
            AppHost.Host.Resume();
            Assert.False(player.PlayWhenReady);
            // Stopping removes the video element from the container entirely.
            AppHost.Host.OnMain(manager.StopBackgroundVideo);
            Assert.Equal(0, layout.BackgroundContainer.ChildCount);
        }
    }
}
