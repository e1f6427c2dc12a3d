/*
 * These tests cover the audio services from the app's container. The player is tested on a
 * played-through queue, a looping item and an HTTP failure. The focus manager's requests and loss,
 * the media button handler's broadcast and the route detector's noisy event are also tested. Item
 * builds short local WAV files from a song on the server, so playback lengths are known. Events
 * raised by the player are collected in BlockingCollections so the test can wait for them with a
 * timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Media;
using Android.Views;
using Cyrodor.Audio;
using Cyrodor.Audio.ButtonHandler;
using Cyrodor.Audio.Media;
using Cyrodor.Audio.Route;
using Cyrodor.Audio.Session;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>The audio part's services from the app's container, each test on a player of its own (one per resolve).</summary>
    public class AudioJobTests
    {
        /// <summary>The server's song (silence) cut to a file of the given length, which its data chunk's size (at 40) gives.</summary>
        static PlayableItem Item(string name, int milliseconds)
        {
            // The file keeps the 44-byte header plus 16 bytes per millisecond, so a 300 ms item is
            // 44 + 4800 = 4844 bytes. The range throws if the server's file is shorter.
            var wav = new System.Net.Http.HttpClient().GetByteArrayAsync(AppHost.Server.BaseUrl + "media/songs/" + name).Result[..(44 + 16 * milliseconds)];
            // The data size written at offset 40 matches the cut, which is 4800 for 300 ms.
            BitConverter.GetBytes(16 * milliseconds).CopyTo(wav, 40);
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, wav);
            return new PlayableItem { Id = name, Url = path, PlayableItemType = PlayableItemType.Local };
        }

        [Fact]
        public void AQueuePlaysThroughRaisingEndedForEachItemInTurn()
        {
            // Disposing the player at the end of the test releases it before the next test
            // resolves its own.
            using var player = AppHost.Get<IAudioPlayer>();
            var ended = new BlockingCollection<PlayableItem>();
            player.Ended += (_, item) => ended.Add(item);
            PlayableItem first = Item("first.wav", 300), second = Item("second.wav", 200);
            player.Add(first);
            player.Add(second);

            player.Play();

            // Each item is reported within 5 seconds and removed from the queue once it has ended,
            // so only the second one is left.
            Assert.True(ended.TryTake(out var item, 5000));
            Assert.Same(first, item);
            Assert.Equal(new[] { second }, player.Queue);
            Assert.True(ended.TryTake(out item, 5000));
            Assert.Same(second, item);
            Assert.Empty(player.Queue);
        }

        [Fact]
        public void ALoopingItemRestartsWithoutEnding()
        {
            using var player = AppHost.Get<IAudioPlayer>();
            var ended = new BlockingCollection<PlayableItem>();
            player.Ended += (_, item) => ended.Add(item);
            var loop = Item("loop.wav", 150);
            player.Add(loop);
            // Looping is switched on after the item is queued and before Play.
            player.LoopEnabled = true;

            player.Play();

            // The wait of 700 ms is more than four lengths of the 150 ms item, yet Ended is never
            // raised and the item stays queued.
            Assert.False(ended.TryTake(out _, 700));
            Assert.Equal(new[] { loop }, player.Queue);
        }

        [Fact]
        public void AnHttpErrorRaisesErrorWithTheItem()
        {
            using var player = AppHost.Get<IAudioPlayer>();
            var errors = new BlockingCollection<ErrorEvent>();
            player.Error += (_, error) => errors.Add(error);
            var missing = new PlayableItem { Id = "missing.wav", Url = AppHost.Server.BaseUrl + "media/missing.wav" };
            player.Add(missing);

            player.Play();

            Assert.True(errors.TryTake(out var error, 5000));
            Assert.Same(missing, error.Item);
            // A URL the server does not serve is reported as DataUnavailable, and the error
            // carries the item that failed.
            Assert.Equal(AudioErrorType.DataUnavailable, error.Type);
        }

        [Fact]
        public void FocusIsAskedOfTheSystemUntilGrantedAndItsLossIsReported()
        {
            var focus = AppHost.Get<IAudioFocusManager>();
            var audioManager = (AudioManager)AppHost.Application.GetSystemService(Context.AudioService);
            var changes = new List<AudioFocusState>();
            focus.AudioFocusChanged += changes.Add;

            // While the system refuses focus, each request asks again, returns false and raises no
            // change.
            audioManager.FocusGrantable = false;
            Assert.False(focus.RequestFocus());
            Assert.False(focus.RequestFocus());
            audioManager.FocusGrantable = true;
            Assert.True(focus.RequestFocus());
            // A loss dispatched by the system is reported once, and releasing focus afterwards
            // adds no further event.
            audioManager.DispatchFocusChange(AudioFocus.Loss);
            focus.ReleaseFocus();

            Assert.Equal(new[] { AudioFocusState.Loss }, changes);
        }

        [Fact]
        public void AMediaKeyBecomesTheAppsCommandBroadcast()
        {
            var intent = new Intent(Intent.ActionMediaButton);
            intent.PutExtra(Intent.ExtraKeyEvent, new KeyEvent(KeyEventActions.Down, Keycode.MediaNext));

            // The handler turns a key-down MediaNext into a broadcast to the given receiver type,
            // whose action has been recorded by the next line.
            Assert.True(MediaButtonHandler.OnMediaButtonEvent(intent, AppHost.Application, typeof(CommandReceiver)));
            Assert.Equal("cyrodor.action.NEXT", CommandReceiver.Received);
            // An intent without a key event is not handled and returns false.
            Assert.False(MediaButtonHandler.OnMediaButtonEvent(new Intent(Intent.ActionMediaButton), AppHost.Application, typeof(CommandReceiver)));
        }

        [Fact]
        public void UnpluggedHeadphonesRaiseBecameNoisyOnlyWhileEnabled()
        {
            var detector = AppHost.Get<IRouteChangeDetector>();
            var changes = new List<RouteChangeType>();
            detector.MediaRouteChanged += changes.Add;

            detector.Enabled = true;
            AppHost.Application.SendBroadcast(new Intent(AudioManager.ActionAudioBecomingNoisy));
            detector.Enabled = false;
            // The second broadcast arrives after the detector is disabled, so only the first is
            // reported.
            AppHost.Application.SendBroadcast(new Intent(AudioManager.ActionAudioBecomingNoisy));

            Assert.Equal(new[] { RouteChangeType.BecameNoisy }, changes);
        }

        public class CommandReceiver : BroadcastReceiver
        {
            /// <summary>
            /// The field is static because the receiver instance is created by the broadcast, not
            /// by the test.
            /// </summary>
            public static string Received;

            public override void OnReceive(Context context, Intent intent) => Received = intent.Action;
        }
    }
}
