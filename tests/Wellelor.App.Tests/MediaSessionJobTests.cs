/*
 * Exercises the media browser service as a car or the lock screen uses it, through the
 * MediaController of AppHost.Host. A client connects, browses the root and plays a channel by
 * media id. The tests then follow the session's playback state and metadata, and the skip budget
 * of IRemotePlayerManager. They also check the foreground notification with its action intents,
 * and hardware media keys. Every transport command is sent on the main thread through host.OnMain.
 * Every outcome is awaited with WaitFor, because the player and session update asynchronously.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Media.Session;
using Android.Views;
using Communication.Wellelor;
using Wellelor.Core.Constant;
using Wellelor.Core.PlayerHelper;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>
    /// Android Auto and the lock screen, on the media browser service the system binds once the app
    /// has started, against the server replacement's catalog.
    /// </summary>
    public class MediaSessionJobTests
    {
        private static MediaController Controller => AppHost.Host.Controller;

        /// <summary>
        /// Polls the condition for up to 10 seconds and fails with the given description if it
        /// never becomes true.
        /// </summary>
        private static void WaitFor(Func<bool> condition, string what) => Assert.True(SpinWait.SpinUntil(condition, 10000), what);

        /// <summary>Plays a channel as the car does, once it has browsed the root.</summary>
        private static void Play(string channel)
        {
            AppHost.Host.Connect();
            // The root must return at least one child before a channel is played, the same order a
            // car follows.
            Assert.NotEmpty(AppHost.Host.LoadChildren("__ROOT__", TimeSpan.FromSeconds(30)));
            AppHost.Host.OnMain(() => Controller.GetTransportControls().PlayFromMediaId(channel, null));
        }

        private static string Title => Controller.Metadata?.GetString(MediaMetadata.MetadataKeyTitle);

        [Fact]
        public void AndroidAutoIsAdmittedAndOtherClientsAreRefused()
        {
            // A connection from a package other than the admitted client gets no browser root at
            // all.
            Assert.Null(AppHost.Host.Connect("com.example.other"));
            var root = AppHost.Host.Connect();
            Assert.Equal("__ROOT__", root.RootId);
            // The root's extras must carry the Auto tabs opt-in hint set to true.
            Assert.True(root.Extras.GetBoolean("android.media.browse.AUTO_TABS_OPT_IN_HINT"));
        }

        [Fact]
        public void TheServerCountsSkipsAndTheSeventhOfSixIsRefused()
        {
            var host = AppHost.Host;
            var player = AppHost.Get<IRemotePlayerManager>();
            Play("c-classic-rock");
            WaitFor(() => player.CurrentTrack != null && player.NbrAvailableSkip == 6, "the channel plays with 6 skips");
            // Each pass presses next once, then waits for both the counter to reach left and the
            // track to change: the six presses take the budget from 6 through 5, 4 and so on down
            // to 0.
            for (var left = 5; left >= 0; left--)
            {
                var playing = player.CurrentTrack;
                host.OnMain(() => Controller.GetTransportControls().SkipToNext());
                WaitFor(() => player.NbrAvailableSkip == left && player.CurrentTrack != playing, left + " skips left");
            }
            // With no skips left the skip control becomes invisible. The two further presses must
            // then be ignored, which the half-second pause and the Assert.Same on the last track
            // confirm.
            WaitFor(() => player.CanSkip == ButtonState.Invisible, "skipping is off");
            var last = player.CurrentTrack;
            host.OnMain(() => Controller.GetTransportControls().SkipToNext());
            host.OnMain(() => Controller.GetTransportControls().SkipToNext());
            Thread.Sleep(500);
            Assert.Same(last, player.CurrentTrack);
        }

        [Fact]
        public void TheSessionPublishesThePositionTheAudioReached()
        {
            var host = AppHost.Host;
            var player = AppHost.Get<IRemotePlayerManager>();
            Play("c-decades");
            WaitFor(() => player.CurrentTrack?.Title == "Disco Ball" && player.CurrentTime >= TimeSpan.FromSeconds(1), "the audio advances");
            // The skip refreshes the session (smart tune is offered) with the position reached.
            host.OnMain(() => Controller.GetTransportControls().SkipToNext());
            // PlaybackState.Position is in milliseconds, so 1000 matches the at least one second
            // of audio the player had reached before the skip.
            WaitFor(() => Controller.PlaybackState.Position >= 1000, "the session's position advances");
        }

        [Fact]
        public void PlayingPostsTheForegroundNotificationWhoseButtonsReachThePlayerThroughTheReceiver()
        {
            var host = AppHost.Host;
            Play("c-classic-rock");
            WaitFor(() => Controller.PlaybackState?.State == PlaybackStateCode.Playing && Title == "Highway Song", "the channel plays");
            Assert.Equal("The Rollers", Controller.Metadata.GetString(MediaMetadata.MetadataKeyArtist));
            // The album cover from the server (1x1) replaces the 32x32 placeholder.
            WaitFor(() => Controller.Metadata.GetBitmap(MediaMetadata.MetadataKeyAlbumArt)?.Width == 1, "the cover");

            // The service went to the foreground with the playing notification.
            var service = host.Service;
            var notifications = (NotificationManager)host.Application.GetSystemService(global::Android.Content.Context.NotificationService);
            // Returns the notification posted under id 1, the same id the service used to enter
            // the foreground, or null while none is posted.
            Notification Posted() => notifications.Posted.TryGetValue(1, out var posted) ? posted : null;
            WaitFor(() => service.IsForeground && service.ForegroundId == 1 && Posted()?.ContentTitle == "Highway Song", "the foreground notification");
            Assert.Equal(new[] { "Stop", "Skip" }, Posted().Actions.Select(action => action.Title));
            Assert.Equal("cyrodorMusic", Posted().ChannelId);

            // The notification's buttons broadcast media button intents to MusicBroadcastReceiver.
            void Press(string button) => host.OnMain(() => Posted().Actions.Single(action => action.Title == button).Intent.Send(host.Application, 0, null));
            Press("Skip");
            WaitFor(() => Title == "Stone Walls", "skip plays the next track");
            WaitFor(() => Posted()?.ContentTitle == "Stone Walls", "the notification follows the track");
            Press("Stop");
            WaitFor(() => Controller.PlaybackState?.State != PlaybackStateCode.Playing, "stop");
            // After stop, the first action switches to Play and the service leaves the foreground,
            // while the notification itself stays posted.
            WaitFor(() => Posted()?.Actions[0].Title == "Play", "the notification offers play");
            Assert.False(service.IsForeground);
            Press("Play");
            WaitFor(() => Controller.PlaybackState?.State == PlaybackStateCode.Playing, "play again");

            // Like and dislike from the car's custom actions go to the current track on the server.
            var track = AppHost.Get<IRemotePlayerManager>().CurrentTrack.Id;
            // Reads the track's like status back from the server through IQueries, so the check
            // covers the round trip and not only local state.
            LikeStatus Held() => AppHost.Get<IQueries>().GetSongs(new[] { track }, null).Result().Result.Tracks.Single().LikeStatus;
            host.OnMain(() => Controller.GetTransportControls().SendCustomAction("CUSTOM_ACTION_LIKE", null));
            WaitFor(() => Held() == LikeStatus.Liked, "liked");
            host.OnMain(() => Controller.GetTransportControls().SendCustomAction("CUSTOM_ACTION_UNLIKE", null));
            WaitFor(() => Held() == LikeStatus.Banned, "banned");
        }

        [Fact]
        public void HardwareMediaKeysReachThePlayerThroughTheSessionsReceiver()
        {
            var host = AppHost.Host;
            Play("c-smooth-jazz");
            WaitFor(() => Controller.PlaybackState?.State == PlaybackStateCode.Playing && Title == "Blue Hour", "the channel plays");

            // The system broadcasts a key to the receiver the app's session named for media buttons.
            void Key(Keycode key) => host.OnMain(() => host.Application.SendBroadcast(new Intent(Intent.ActionMediaButton)
                .SetComponent(MediaSession.MediaButtonSession.MediaButtonBroadcastReceiver).PutExtra(Intent.ExtraKeyEvent, new KeyEvent(KeyEventActions.Down, key))));
            // Only key-down events are sent. MediaNext moves from Blue Hour to Velvet, and
            // MediaPause and MediaPlay then toggle the session's playing state.
            Key(Keycode.MediaNext);
            WaitFor(() => Title == "Velvet", "next plays the next track");
            Key(Keycode.MediaPause);
            WaitFor(() => Controller.PlaybackState?.State != PlaybackStateCode.Playing, "pause");
            Key(Keycode.MediaPlay);
            WaitFor(() => Controller.PlaybackState?.State == PlaybackStateCode.Playing, "play again");
        }
    }
}
