// Stand-in for the Wellelor back end: tuning a channel or mix, the next tracks with the skip limit, and the
// tune history they leave in the profile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace WellelorBackEnd
{
    public partial class WellelorApi
    {
        private void RegisterPlayPaths()
        {
            On<TuneStationRequest>("TuneStation", (r, s) =>
            {
                var (channel, tracks) = Tunable(s.Profile, r.channel_id);
                var tune = new TuneSession { Token = NextId("tune"), ChannelId = r.channel_id, Session = s, SkipsLeft = Catalog.SkipLimit.Limit };
                tune.Event = new TuneEvent { Id = NextId("tune-event"), ChannelId = r.channel_id, Start = DateTime.UtcNow };
                s.Profile.History.Insert(0, tune.Event);
                state.TuneSessions[tune.Token] = tune;
                var playlist = NextItems(tune, tracks, r.num_items_to_get, r.num_previous_items_to_get);
                return new TuneStationResponse { tuned_token = tune.Token, playlist = playlist, num_skips_left = tune.SkipsLeft, channel = channel };
            });
            On<GetNextSongsRequest>("GetNextSongs", (r, s) =>
            {
                var tune = state.TuneSessions.TryGetValue(r.tuned_token, out var found) && found.Session.Account == s.Account ? found : throw new ApiError("NoTuneSession", "No tune session " + r.tuned_token);
                var reply = new GetNextSongsResponse { tuned_token = tune.Token };
                if (tune.SkipsLeft == 0 && DateTime.UtcNow >= tune.SkipsBackAt)
                {
                    tune.SkipsLeft = Catalog.SkipLimit.Limit;
                }
                if (r.action_type == GNextSongActionType.Enum.skip || r.action_type.ToString().StartsWith("ban_"))
                {
                    if (tune.SkipsLeft == 0)
                    {
                        throw new ApiError("ReachedSkipLimit", "No skips left");
                    }
                    tune.SkipsLeft--;
                    if (r.action_type != GNextSongActionType.Enum.skip)
                    {
                        var current = tune.Played.LastOrDefault()?.song;
                        var type = r.action_type == GNextSongActionType.Enum.ban_track ? GLikeableType.Enum.track : GLikeableType.Enum.artist;
                        if (current != null)
                        {
                            s.Profile.Likes[(type, type == GLikeableType.Enum.track ? current.id : current.artist[0].id)] = GLikeStatus.Enum.banned;
                        }
                    }
                }
                reply.num_skips_left = tune.SkipsLeft;
                if (tune.SkipsLeft == 0)
                {
                    if (tune.SkipsBackAt <= DateTime.UtcNow)
                    {
                        tune.SkipsBackAt = DateTime.UtcNow.AddMinutes(Catalog.SkipLimit.DurationMin);
                    }
                    reply.next_available_skip_time = tune.SkipsBackAt.ToString(TimeFormat, CultureInfo.InvariantCulture);
                }
                var (channel, tracks) = Tunable(s.Profile, tune.ChannelId);
                reply.playlist = NextItems(tune, tracks, r.num_items_to_get, r.num_previous_items_to_get);
                reply.channel = channel;
                return reply;
            });
            On<GetProfileTuneHistoryRequest>("GetProfileTuneHistory", (r, s) =>
            {
                IEnumerable<TuneEvent> events = s.Profile.History;
                if (r.event_type_filter.Count > 0 && !r.event_type_filter.Contains(GEventType.Enum.tune_channel))
                {
                    events = Enumerable.Empty<TuneEvent>();
                }
                if (r.filter_empty_details)
                {
                    events = events.Where(e => e.SongIds.Count > 0);
                }
                if (r.unique_tunes || r.aggregate_tunes)
                {
                    events = events.GroupBy(e => e.ChannelId).Select(g => g.First());
                }
                var items = events.Select(e => new GPaginatedListItem
                {
                    type = GPaginatedListItem.Type.Enum.TUNE_EVENT,
                    history_item = HistoryProto(e, GEventType.Enum.tune_channel, e.Start),
                    channel = Tunable(s.Profile, e.ChannelId).Channel,
                });
                return new GetProfileTuneHistoryResponse { list = Paged(items, r.param) };
            });
            On<GetProfileTuneHistoryDetailRequest>("GetProfileTuneHistoryDetail", (r, s) =>
            {
                var tuneEvent = s.Profile.History.FirstOrDefault(e => e.Id == r.tune_event_detail_uniqueId) ?? throw new ApiError("BadParameter", "No tune event " + r.tune_event_detail_uniqueId);
                var items = tuneEvent.SongIds.Select(id => new GPaginatedListItem
                {
                    type = GPaginatedListItem.Type.Enum.TRACK_PLAYBACK_EVENT,
                    history_item = HistoryProto(tuneEvent, GEventType.Enum.play_track, tuneEvent.Start),
                    song = SongProto(Catalog.FindTrack(id), s.Profile),
                });
                return new GetProfileTuneHistoryDetailResponse { list = Paged(items, r.param) };
            });
            On<GetChannelHistoryRequest>("GetChannelHistory", (r, s) =>
            {
                // The songs this profile was served on the channel, most recent first.
                var songs = s.Profile.History.Where(e => e.ChannelId == r.channel_id).SelectMany(e => Enumerable.Reverse(e.SongIds)).Distinct();
                return new GetChannelHistoryResponse { list = Paged(songs.Select(id => SongItem(Catalog.FindTrack(id), s.Profile)), r.param) };
            });
        }

        private static GHistoryItem HistoryProto(TuneEvent tuneEvent, GEventType.Enum type, DateTime start)
        {
            return new GHistoryItem { event_type = type, start_time = start.ToString(TimeFormat, CultureInfo.InvariantCulture), tune_event_detail_unique_id = tuneEvent.Id };
        }

        /// <summary>A catalog channel or one of the profile's mixes, with the tracks it plays (banned ones left out).</summary>
        private (GChannel Channel, List<Track> Tracks) Tunable(Profile profile, string id)
        {
            var mix = profile.Mixes.FirstOrDefault(m => m.Id == id);
            var channel = mix != null ? MixProto(mix, profile).mix_channel : ChannelProto(RequireChannel(id), profile);
            var tracks = (mix != null ? mix.ChannelIds.Select(Catalog.FindChannel) : new[] { Catalog.FindChannel(id) })
                .SelectMany(c => c.Tracks)
                .Where(t => !profile.Likes.TryGetValue((GLikeableType.Enum.track, t.Id), out var like) || like != GLikeStatus.Enum.banned)
                .Where(t => !profile.Likes.TryGetValue((GLikeableType.Enum.artist, Slug("artist", t.Artist)), out var like) || like != GLikeStatus.Enum.banned)
                .ToList();
            if (tracks.Count == 0)
            {
                throw new ApiError("NotEnoughContentToPlayChannel", "Nothing left to play on " + id);
            }
            return (channel, tracks);
        }

        /// <summary>The next tracks in the channel's rotation, after the ones already served; they join the tune history.</summary>
        private GPlaylist NextItems(TuneSession tune, List<Track> tracks, int count, int previousCount)
        {
            var playlist = new GPlaylist();
            playlist.previous_item.AddRange(tune.Played.Skip(Math.Max(0, tune.Played.Count - previousCount)));
            for (var i = 0; i < Math.Max(1, count); i++)
            {
                var track = tracks[tune.Position % tracks.Count];
                tune.Position++;
                var item = new GPlaylistItem
                {
                    song = SongProto(track, tune.Session.Profile),
                    song_position = tune.Position.ToString(CultureInfo.InvariantCulture),
                    song_link = MediaBase + "songs/" + track.Id + ".wav",
                    start_time = DateTime.UtcNow.ToString(TimeFormat, CultureInfo.InvariantCulture),
                };
                item.mime_type_link.Add(new GMimeTypeLink { mime_type = "audio/wav", link = item.song_link, uncut_link = item.song_link });
                playlist.item.Add(item);
                tune.Played.Add(item);
                tune.Event.SongIds.Add(track.Id);
            }
            return playlist;
        }
    }
}
