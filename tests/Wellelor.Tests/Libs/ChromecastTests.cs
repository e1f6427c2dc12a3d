using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Android.Gms.Cast;
using AndroidX.MediaRouter.Media;
using Cyrodor.Chromecast;
using Cyrodor.Chromecast.Context;
using Cyrodor.Chromecast.Model;
using Cyrodor.UI.App;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.Libs
{
    [Collection("UI")]
    public class ChromecastTests
    {
        static readonly IContainer Container = Setup();

        static IContainer Setup()
        {
            var container = new SimpleContainer();
            container.Register(() => LibsHost.ApplicationContext, Scope.Singleton);
            container.Register<IActivityService, ActivityService>(Scope.Singleton);
            ComponentImplementorFactory.Instance ??= new ComponentImplementorFactoryImp(container);
            ChromecastFactory.Setup(container);
            MediaRouter.AddDevice(new CastDevice("living-room", "Living Room"));
            return container;
        }

        [Fact]
        public async Task ACastSessionLoadsMediaFollowsItsStatusAndEnds()
        {
            var cast = Container.GetService<IChromecastContext>();
            Assert.Same(cast, Container.GetService<IChromecastContext>());
            cast.AppId = "CC1AD845";
            cast.CommunicationNamespace = "urn:x-cast:com.cyrodor.wellelor";
            var started = new TaskCompletionSource();
            var ended = new TaskCompletionSource<int>();
            var states = new BlockingCollection<ChromecastPlayerState>();
            var progress = new BlockingCollection<long>();
            var messages = new BlockingCollection<string>();
            cast.SessionStarted += () => started.TrySetResult();
            cast.SessionEnded += error => ended.TrySetResult(error);
            cast.MediaStatusUpdated += status => states.Add(status.ChromecastPlayerState);
            cast.MediaProgressUpdated += (position, duration) => progress.Add(position);
            cast.MessageReceived += messages.Add;

            cast.Connect("living-room");
            await started.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(CastState.Connected, cast.CastState);

            var track = new MusicTrackMediaData(LibsHost.BaseUrl + "song.mp3", "audio/mpeg", StreamType.Buffered) { Title = "Song" };
            Assert.Equal(ChromecastResult.Success, await cast.LoadMediaAsync(track));
            Assert.Equal(new[] { ChromecastPlayerState.Loading, ChromecastPlayerState.Playing }, new[] { Take(states), Take(states) });
            Assert.True(progress.TryTake(out _, 2000));
            Assert.Equal(ChromecastResult.Success, await cast.PauseAsync());
            Assert.Equal(ChromecastPlayerState.Paused, Take(states));
            Assert.Equal(ChromecastResult.Success, await cast.SendMessageAsync("hello"));
            Assert.True(messages.TryTake(out var echo, 2000) && echo == "hello");

            cast.Disconnect(true);
            Assert.Equal(0, await ended.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.Equal(CastState.NotConnected, cast.CastState);
            Assert.Equal(ChromecastResult.NotConnected, await cast.PlayAsync());
        }

        static ChromecastPlayerState Take(BlockingCollection<ChromecastPlayerState> states)
        {
            Assert.True(states.TryTake(out var state, 2000));
            return state;
        }
    }
}
