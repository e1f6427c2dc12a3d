using System.Collections.Concurrent;
using System.Collections.Generic;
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
    }
}
