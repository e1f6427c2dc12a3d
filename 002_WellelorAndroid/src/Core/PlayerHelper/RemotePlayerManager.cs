/*
 * Plays a channel as a server-fed lineup. PlayChannelAsync looks the channel up, remembers it in
 * preferences and opens a track request. PlayNextAsync then fetches tracks into a queue and hands
 * them one at a time to the audio player, and the player's Ended event calls PlayNextAsync again.
 * Every visible state goes through Set, which raises PropertyChanged only on a real change. Reset
 * runs before each new tune and disposes the track request; a fetch that finds trackRequest
 * replaced while it awaited drops its answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Segment.SegmentLogs;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor.TrackRequest;
using Cyrodor.Audio.Media;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using Wellelor.Core.Constant;
using Wellelor.Core.Data.Model;

namespace Wellelor.Core.PlayerHelper
{
    /// <summary>
    /// Plays a channel's lineup: tunes the channel, gets its tracks from the server and plays them
    /// one after the other on the audio player, asking for more when the lineup runs out. Skips are
    /// counted against the server's limit; likes go to the server.
    /// </summary>
    public class RemotePlayerManager : IRemotePlayerManager, ILineupManager, IPlayerCommands, IDisposable
    {
        /// <summary>
        /// Written by PlayChannelAsync only after the channel lookup succeeds, and read by
        /// LoadLastPlayedChannel.
        /// </summary>
        public const string LastPlayedChannelKey = "RemotePlayerManager.LastPlayedChannelId";

        private static readonly DataOption[] ChannelOptions = { DataOption.ChannelIconSmall, DataOption.ChannelIconMedium, DataOption.ChannelIconLarge };
        /// <summary>
        /// Used for both option sets of the track request: album, like status and two cover sizes.
        /// </summary>
        private static readonly DataOption[] TrackOptions = { DataOption.TrackAlbum, DataOption.TrackLikeStatus, DataOption.AlbumCoverSmall, DataOption.AlbumCoverMedium };

        private readonly IAudioPlayer audioPlayer;
        private readonly IUserPreference preferences;
        private readonly IQueries queries;
        private readonly ITrackRequestFactory trackRequestFactory;
        /// <summary>
        /// Tracks received from the server but not yet played. PlayNextAsync appends to it and
        /// dequeues from it, and Reset empties it.
        /// </summary>
        private readonly Queue<Data.Model.Track> upcoming = new Queue<Data.Model.Track>();

        private ButtonState canSkip = ButtonState.Gone;
        private ButtonState canSmartTune = ButtonState.Gone;
        private Data.Model.Channel channel;
        private int currentChannelPosition;
        private TimeSpan currentTime;
        private ITrack currentTrack;
        private bool mustShowChannelCover;
        private bool mustShowChannelLoader;
        /// <summary>
        /// -1 means no server answer yet. Skip blocks only at 0, so an unknown count still allows
        /// skipping.
        /// </summary>
        private int nbrAvailableSkip = -1;
        private TimeSpan trackDuration;
        private RemoteLikeButtonState trackLikeStatus;
        private ITrackRequest trackRequest;
        /// <summary>
        /// The public state goes from None to Tuned to Post. The lineup state goes from None to
        /// Tuned to Dirty and is exposed only through ILineupManager.
        /// </summary>
        private TunedState tunedState = TunedState.None;
        private TunedState lineupState = TunedState.None;

        public RemotePlayerManager(ITrackRequestFactory trackRequestFactory, IAudioPlayer audioPlayer, IQueries queries, IUserPreference preferences)
        {
            this.trackRequestFactory = trackRequestFactory;
            this.audioPlayer = audioPlayer;
            this.queries = queries;
            this.preferences = preferences;
            // Track end drives playback of the next track. Dispose removes both handlers.
            audioPlayer.Ended += OnTrackEnded;
            audioPlayer.PropertyChanged += OnAudioPropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<string, string> OnSearchError;

        public Action<Data.Model.Channel> LoadChannelCallback { get; set; }
        public Action<Error> OnError { get; set; }
        public ListeningMode CurrentListeningMode => ListeningMode.LivePlayer;

        /// <summary>
        /// Every setter goes through Set, so assigning an equal value raises no PropertyChanged.
        /// </summary>
        public ButtonState CanSkip { get => canSkip; private set => Set(ref canSkip, value); }
        public ButtonState CanSmartTune { get => canSmartTune; private set => Set(ref canSmartTune, value); }
        public Data.Model.Channel Channel { get => channel; private set => Set(ref channel, value); }
        public int CurrentChannelPosition { get => currentChannelPosition; private set => Set(ref currentChannelPosition, value); }
        public TimeSpan CurrentTime { get => currentTime; private set => Set(ref currentTime, value); }
        public ITrack CurrentTrack { get => currentTrack; private set => Set(ref currentTrack, value); }
        public bool MustShowChannelCover { get => mustShowChannelCover; private set => Set(ref mustShowChannelCover, value); }
        public bool MustShowChannelLoader { get => mustShowChannelLoader; private set => Set(ref mustShowChannelLoader, value); }
        public int NbrAvailableSkip { get => nbrAvailableSkip; private set => Set(ref nbrAvailableSkip, value); }
        public TimeSpan TrackDuration { get => trackDuration; private set => Set(ref trackDuration, value); }
        public RemoteLikeButtonState TrackLikeStatus { get => trackLikeStatus; private set => Set(ref trackLikeStatus, value); }
        public TunedState TunedState { get => tunedState; private set => Set(ref tunedState, value); }

        /// <summary>The lineup is Tuned as the server sent it, Dirty once the listener skipped off it.</summary>
        TunedState ILineupManager.TunedState => lineupState;

        /// <summary>
        /// Returns false only when no channel id is stored. True means the lookup has started, not
        /// that the channel was found. An unknown id ends silently, and a failed request goes to
        /// OnError.
        /// </summary>
        public bool LoadLastPlayedChannel()
        {
            string channelId = preferences.GetString(LastPlayedChannelKey, null);
            if (string.IsNullOrEmpty(channelId))
            {
                return false;
            }

            // The channel is shown with its cover, ready to play, not started.
            var promise = queries.GetChannelById(new[] { channelId }, ChannelOptions);
            promise.OnThen += answer =>
            {
                var found = answer.Channels.FirstOrDefault();
                if (found == null)
                {
                    return;
                }

                Channel = Data.Model.Channel.From(found);
                MustShowChannelCover = true;
                LoadChannelCallback?.Invoke(Channel);
            };
            promise.OnOtherwise += error => OnError?.Invoke(error);
            return true;
        }

        /// <summary>
        /// With no current track, this tunes the kept channel from scratch. With no channel either,
        /// it does nothing. Errors from that tune reach OnError inside PlayChannelAsync.
        /// </summary>
        public void Play()
        {
            if (CurrentTrack == null)
            {
                if (!string.IsNullOrEmpty(Channel?.Id))
                {
                    _ = PlayChannelAsync(Channel.Id);
                }

                return;
            }

            MustShowChannelCover = false;
            audioPlayer.Play();
        }

        /// <summary>
        /// Reset runs first so the old track request is disposed and any fetch still awaiting
        /// discards its answer. The loader stays shown until a track starts or an error is
        /// reported.
        /// </summary>
        public async Task PlayChannelAsync(string channelId)
        {
            Reset();
            MustShowChannelLoader = true;
            try
            {
                // AsTask turns a failed promise into a WellelorRequestException, so lookup
                // failures land in the catch below, as the unknown-id case does.
                var answer = await AsTask(queries.GetChannelById(new[] { channelId }, ChannelOptions));
                var found = answer.Channels.FirstOrDefault();
                if (found == null)
                {
                    throw new WellelorRequestException(new Error { ErrorType = ErrorType.InvalidChannelId, Message = "No channel " + channelId });
                }

                Channel = Data.Model.Channel.From(found);
                LoadChannelCallback?.Invoke(Channel);
                var editor = preferences.Edit();
                editor.SetString(LastPlayedChannelKey, channelId);
                editor.ApplyChanges();

                trackRequest = trackRequestFactory.CreateTrackRequest(channelId, AudioQuality.High, TrackOptions, TrackOptions);
                // The public state becomes Post when the first track starts in PlayNextAsync.
                TunedState = TunedState.Tuned;
                lineupState = TunedState.Tuned;
                // A fresh tune hides smart tune until a skip makes the lineup Dirty.
                CanSmartTune = ButtonState.Invisible;
                await PlayNextAsync();
            }
            catch (WellelorRequestException e)
            {
                MustShowChannelLoader = false;
                OnError?.Invoke(e.Error);
            }
        }

        /// <summary>
        /// Stops and empties the player and drops the track request and queued tracks. Channel,
        /// NbrAvailableSkip and CanSkip are kept, so Play and SmartTune can retune the same
        /// channel.
        /// </summary>
        public void Reset()
        {
            audioPlayer.Stop();
            audioPlayer.ClearQueue();
            trackRequest?.Dispose();
            trackRequest = null;
            upcoming.Clear();
            CurrentTrack = null;
            MustShowChannelCover = false;
            TunedState = TunedState.None;
            lineupState = TunedState.None;
            CurrentChannelPosition = 0;
        }

        /// <summary>
        /// Asks for one page of up to 10 channel results and plays the first channel found. No
        /// channel gives OnSearchError("No result", ...). A failed request gives
        /// OnSearchError("Search failed", message).
        /// </summary>
        public void Search(string query)
        {
            var promise = queries.GetSearchResult(query, new PaginatedListOption { PageSize = 10 },
                new List<SearchItemType> { SearchItemType.Channel }, new List<SearchDataMatcherType>());
            promise.OnThen += answer =>
            {
                // Flattens every returned list and keeps only items whose data is a channel model.
                var found = answer.PaginatedLists.SelectMany(list => list.Items).Select(item => item.Data).OfType<Communication.Wellelor.Model.Channel>().FirstOrDefault();
                if (found == null)
                {
                    OnSearchError?.Invoke("No result", "Nothing was found for \"" + query + "\"");
                    return;
                }

                _ = PlayChannelAsync(found.Id);
            };
            promise.OnOtherwise += error => OnSearchError?.Invoke("Search failed", error.Message);
        }

        /// <summary>
        /// Ignored when the server reported no skips left, or when no track request exists because
        /// nothing is tuned or Reset ran.
        /// </summary>
        public void Skip(SkipReason reason)
        {
            if (NbrAvailableSkip == 0 || trackRequest == null)
            {
                return;
            }

            // Skipping leaves the lineup as tuned; smart tune brings it back.
            lineupState = TunedState.Dirty;
            CanSmartTune = ButtonState.Visible;
            // A skip always asks the server, even if tracks are still queued, and the server's
            // answer sets the new skip count.
            _ = PlayNextAsync(NextTrackAction.Skip);
        }

        /// <summary>
        /// Retunes the current channel through PlayChannelAsync. That empties the queue, sets the
        /// lineup back to Tuned and hides smart tune again.
        /// </summary>
        public void SmartTune()
        {
            if (!string.IsNullOrEmpty(Channel?.Id))
            {
                _ = PlayChannelAsync(Channel.Id);
            }
        }

        /// <summary>
        /// CurrentTrack is kept, so a later Play calls audioPlayer.Play instead of retuning.
        /// </summary>
        public void Stop()
        {
            audioPlayer.Stop();
            // Stopped, the channel is shown with its cover, ready to play again.
            MustShowChannelCover = !string.IsNullOrEmpty(Channel?.Id);
        }

        /// <summary>
        /// The track is captured so a late answer updates the track it was sent for. The button
        /// changes only if that track is still current. The local status changes only after the
        /// server confirms it.
        /// </summary>
        public void CurrentTrackSetLikeStatus(LikeStatus likeStatus)
        {
            var track = CurrentTrack;
            if (track == null)
            {
                return;
            }

            var promise = queries.SetLikeStatus(LikeableType.Track, track.Id, likeStatus, Channel?.Id, true);
            promise.OnThen += answer =>
            {
                track.LikeStatus = likeStatus;
                if (track == CurrentTrack)
                {
                    TrackLikeStatus = ToButtonState(likeStatus);
                }
            };
            promise.OnOtherwise += error => OnError?.Invoke(error);
        }

        /// <summary>
        /// Only detaches from the player and disposes the request. The player is not stopped here.
        /// </summary>
        public void Dispose()
        {
            audioPlayer.Ended -= OnTrackEnded;
            audioPlayer.PropertyChanged -= OnAudioPropertyChanged;
            trackRequest?.Dispose();
        }

        /// <summary>
        /// Liked gives the Dislike button. Every other status gives Like.
        /// </summary>
        private static RemoteLikeButtonState ToButtonState(LikeStatus likeStatus)
        {
            // The button offers the opposite of the current status.
            return likeStatus == LikeStatus.Liked ? RemoteLikeButtonState.Dislike : RemoteLikeButtonState.Like;
        }

        /// <summary>
        /// Bridges a promise to an awaitable Task. RunContinuationsAsynchronously keeps awaiting
        /// code from running inline inside the promise's callback. Errors are wrapped in
        /// WellelorRequestException, which is the exception PlayChannelAsync catches.
        /// </summary>
        private static Task<T> AsTask<T>(Promise<T, Error> promise)
        {
            var source = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            promise.OnThen += source.SetResult;
            promise.OnOtherwise += error => source.SetException(new WellelorRequestException(error));
            return source.Task;
        }

        /// <summary>A skip goes to the server, which counts it against the limit (or refuses it) and answers the skips left.</summary>
        private async Task PlayNextAsync(NextTrackAction action = NextTrackAction.Next)
        {
            // The request is captured so the check after the await can tell whether a Reset or a
            // new tune replaced it meanwhile.
            var request = trackRequest;
            // A normal advance with queued tracks plays from the queue without asking the server.
            // A null request skips fetching altogether.
            if ((upcoming.Count == 0 || action == NextTrackAction.Skip) && request != null)
            {
                TuneSession session;
                try
                {
                    session = await request.GetTracks(action);
                }
                catch (WellelorRequestException e)
                {
                    OnError?.Invoke(e.Error);
                    return;
                }

                // A stale answer for a replaced request is dropped, so it cannot refill the new
                // channel's queue.
                if (request != trackRequest)
                {
                    return;
                }

                NbrAvailableSkip = session.NbrAvailableSkip;
                // New tracks are appended behind any still queued.
                foreach (var track in session.TrackLineup.NextTracks)
                {
                    upcoming.Enqueue(Data.Model.Track.From(track));
                }
            }

            // An empty queue after fetching hides the loader and reports NoData.
            if (upcoming.Count == 0)
            {
                MustShowChannelLoader = false;
                OnError?.Invoke(new Error { ErrorType = ErrorType.NoData, Message = "The channel has no track to play" });
                return;
            }

            var next = upcoming.Dequeue();
            // The player's queue is cleared first so it holds only this track. Its end then raises
            // Ended, which fetches or dequeues the next one.
            audioPlayer.ClearQueue();
            audioPlayer.Add(new PlayableItem { Id = next.Id, Url = next.Link, Offset = next.Offset, PlayableItemType = PlayableItemType.Url });
            audioPlayer.Play();

            CurrentTrack = next;
            TrackDuration = next.Duration;
            TrackLikeStatus = ToButtonState(next.LikeStatus);
            // Hidden at 0 skips. Otherwise visible, including while the count is still -1.
            CanSkip = NbrAvailableSkip == 0 ? ButtonState.Invisible : ButtonState.Visible;
            // Counts tracks started since the last Reset, capped at 4. After a tune the value goes
            // 1, 2, 3, 4, then stays at 4.
            CurrentChannelPosition = Math.Min(CurrentChannelPosition + 1, 4);
            MustShowChannelCover = false;
            MustShowChannelLoader = false;
            // Only the first track after a tune moves Tuned to Post. None and Post are left as
            // they are.
            if (TunedState == TunedState.Tuned)
            {
                TunedState = TunedState.Post;
            }
        }

        /// <summary>
        /// Only the player's CurrentTime is mirrored. Other property changes are ignored.
        /// </summary>
        private void OnAudioPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAudioPlayer.CurrentTime))
            {
                CurrentTime = audioPlayer.CurrentTime;
            }
        }

        private void OnTrackEnded(object sender, PlayableItem item)
        {
            _ = PlayNextAsync();
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name. Setting CanSkip to Visible twice
        /// raises PropertyChanged only once.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
