/*
 * Checks that a VideoPlayer on the app's UI queue reports Buffering and then Stopped when asked to
 * play an asset that does not exist. NewPlayer logs the State on every PropertyChanged into a
 * blocking collection. Take then reads from that log, waiting up to five seconds per item, and
 * returns fewer items if the states stop arriving.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Cyrodor.UI.Threading;
using Cyrodor.Video;
using Xunit;

namespace Wellelor.Tests.App
{
    public class VideoJobTests
    {
        [Fact]
        public void MissingAssetStopsThePlayer()
        {
            using var player = NewPlayer(out var states);

            player.PlayLocalAsset("absent", "mp4");

            Assert.Equal(new[] { PlayerState.Buffering, PlayerState.Stopped }, Take(states, 2));
        }

        /// <summary>A player on the app's UI queue (the app's start added the video element), logging each State it reports.</summary>
        static VideoPlayer NewPlayer(out BlockingCollection<PlayerState> states)
        {
            var player = new VideoPlayer(AppHost.Get<IUIThreadQueue>());
            var log = states = new BlockingCollection<PlayerState>();
            player.PropertyChanged += (sender, e) => log.Add(player.State);
            return player;
        }

        static List<PlayerState> Take(BlockingCollection<PlayerState> states, int count)
        {
            var taken = new List<PlayerState>();
            // The loop stops at count items or at the first five-second wait that yields nothing,
            // so a missing state shows up as a shorter list in the assertion.
            while (taken.Count < count && states.TryTake(out var state, 5000))
                taken.Add(state);
            return taken;
        }
    }
}
