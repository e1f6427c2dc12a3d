using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Content;
using Android.Media;
using Android.Views;
using Cyrodor.Audio;
using Cyrodor.Audio.ButtonHandler;
using Cyrodor.Audio.Media;
using Cyrodor.Audio.Route;
using Cyrodor.Audio.Session;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Xunit;

namespace Wellelor.Tests.Libs
{
    [Collection("UI")]
    public class AudioTests
    {
        static readonly IContainer Container = Setup();

        static IContainer Setup()
        {
            var container = new SimpleContainer();
            container.Register(() => LibsHost.ApplicationContext, Scope.Singleton);
            AudioFactory.Setup(container);
            return container;
        }

        static PlayableItem Item(string name, int milliseconds)
        {
            if (milliseconds > 0)
                lock (LibsHost.Files)
                    LibsHost.Files[name] = LibsHost.Wav(milliseconds);
            return new PlayableItem { Id = name, Url = LibsHost.BaseUrl + name, PlayableItemType = PlayableItemType.Url };
        }

        [Fact]
        public void AQueuePlaysThroughRaisingEndedForEachItemInTurn()
        {
            using var player = Container.GetService<IAudioPlayer>();
            var ended = new BlockingCollection<PlayableItem>();
            player.Ended += (_, item) => ended.Add(item);
            PlayableItem first = Item("first.wav", 300), second = Item("second.wav", 200);
            player.Add(first);
            player.Add(second);

            player.Play();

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
            using var player = Container.GetService<IAudioPlayer>();
            var ended = new BlockingCollection<PlayableItem>();
            player.Ended += (_, item) => ended.Add(item);
            var loop = Item("loop.wav", 150);
            player.Add(loop);
            player.LoopEnabled = true;

            player.Play();

            Assert.False(ended.TryTake(out _, 700));
            Assert.Equal(new[] { loop }, player.Queue);
        }

        [Fact]
        public void AnHttpErrorRaisesErrorWithTheItem()
        {
            using var player = Container.GetService<IAudioPlayer>();
            var errors = new BlockingCollection<ErrorEvent>();
            player.Error += (_, error) => errors.Add(error);
            var missing = Item("missing.wav", 0);
            player.Add(missing);

            player.Play();

            Assert.True(errors.TryTake(out var error, 5000));
            Assert.Same(missing, error.Item);
            Assert.Equal(AudioErrorType.DataUnavailable, error.Type);
        }

        [Fact]
        public void FocusIsAskedOfTheSystemUntilGrantedAndItsLossIsReported()
        {
            var focus = Container.GetService<IAudioFocusManager>();
            var audioManager = (AudioManager)LibsHost.Application.GetSystemService(Context.AudioService);
            var changes = new List<AudioFocusState>();
            focus.AudioFocusChanged += changes.Add;

            audioManager.FocusGrantable = false;
            Assert.False(focus.RequestFocus());
            Assert.False(focus.RequestFocus());
            audioManager.FocusGrantable = true;
            Assert.True(focus.RequestFocus());
            audioManager.DispatchFocusChange(AudioFocus.Loss);
            focus.ReleaseFocus();

            Assert.Equal(new[] { AudioFocusState.Loss }, changes);
        }

        [Fact]
        public void AMediaKeyBecomesTheAppsCommandBroadcast()
        {
            var intent = new Intent(Intent.ActionMediaButton);
            intent.PutExtra(Intent.ExtraKeyEvent, new KeyEvent(KeyEventActions.Down, Keycode.MediaNext));

            Assert.True(MediaButtonHandler.OnMediaButtonEvent(intent, LibsHost.Application, typeof(CommandReceiver)));
            Assert.Equal("cyrodor.action.NEXT", CommandReceiver.Received);
            Assert.False(MediaButtonHandler.OnMediaButtonEvent(new Intent(Intent.ActionMediaButton), LibsHost.Application, typeof(CommandReceiver)));
        }

        [Fact]
        public void UnpluggedHeadphonesRaiseBecameNoisyOnlyWhileEnabled()
        {
            var detector = Container.GetService<IRouteChangeDetector>();
            var changes = new List<RouteChangeType>();
            detector.MediaRouteChanged += changes.Add;

            detector.Enabled = true;
            LibsHost.Application.SendBroadcast(new Intent(AudioManager.ActionAudioBecomingNoisy));
            detector.Enabled = false;
            LibsHost.Application.SendBroadcast(new Intent(AudioManager.ActionAudioBecomingNoisy));

            Assert.Equal(new[] { RouteChangeType.BecameNoisy }, changes);
        }

        public class CommandReceiver : BroadcastReceiver
        {
            public static string Received;

            public override void OnReceive(Context context, Intent intent) => Received = intent.Action;
        }
    }
}
