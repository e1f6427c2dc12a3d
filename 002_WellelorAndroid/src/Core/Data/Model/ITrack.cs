/*
 * Defines the track shape the player reads, whose like status can be changed after the server
 * confirms a new one. Track builds that shape from a server TunableTrack and adds the stream link
 * and start offset that RemotePlayerManager hands to the audio player.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using Communication.Wellelor;
using Communication.Wellelor.Model;

namespace Wellelor.Core.Data.Model
{
    public interface ITrack
    {
        string Id { get; }
        string Title { get; }
        string ArtistDisplayWithNames { get; }
        TrackAlbum Album { get; }
        TimeSpan Duration { get; }
        LikeStatus LikeStatus { get; set; }
    }

    public class TrackAlbum
    {
        public string Title { get; set; }

        /// <summary>
        /// Covers starts empty rather than null, so readers can enumerate it without a null check.
        /// </summary>
        public IImmutableDictionary<DataOption, ImageData> Covers { get; set; } = ImmutableDictionary<DataOption, ImageData>.Empty;
    }

    /// <summary>
    /// A track of a tuned channel's lineup, with the stream it plays from.
    /// </summary>
    public class Track : ITrack
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string ArtistDisplayWithNames { get; set; }
        /// <summary>
        /// Album starts as an empty TrackAlbum, so Album.Title and Album.Covers can be read on a
        /// track that has no album.
        /// </summary>
        public TrackAlbum Album { get; set; } = new TrackAlbum();
        public TimeSpan Duration { get; set; }
        public LikeStatus LikeStatus { get; set; }
        public string Link { get; set; }
        /// <summary>
        /// Passed as the PlayableItem offset when RemotePlayerManager plays the track.
        /// </summary>
        public TimeSpan Offset { get; set; }

        /// <summary>
        /// A missing album gives a null title. A missing album or missing cover map gives an empty
        /// cover dictionary. Each cover is reduced to its Uri under the same DataOption key, so two
        /// server covers give two ImageData entries.
        /// </summary>
        public static Track From(TunableTrack track)
        {
            return new Track
            {
                Id = track.Id,
                Title = track.Title,
                ArtistDisplayWithNames = track.ArtistDisplayWithNames,
                Duration = track.Duration,
                LikeStatus = track.LikeStatus,
                Link = track.Link,
                Offset = track.Offset,
                Album = new TrackAlbum
                {
                    Title = track.Album?.Title,
                    Covers = (track.Album?.Covers ?? new System.Collections.Generic.Dictionary<DataOption, Image>())
                        .ToImmutableDictionary(cover => cover.Key, cover => new ImageData { Uri = cover.Value.Uri })
                }
            };
        }
    }
}
