/*
 * A history entry with a start time, a tune event detail id and an event type that only this
 * assembly can see.
 */
using System;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model
{
    public class HistoryItem : DataModel
    {
        #region Enums

        /// <summary>
        /// The kinds of play and tune events a history item can record, and being internal, it is
        /// invisible to other assemblies.
        /// </summary>
        internal enum EventType
        {
            PlayTrack,
            TuneArtist,
            TuneChannel,
            TuneVibeChannel,
            TuneTrack,
            TuneAlbum,
            PlayVideo,
            TuneVideoPlaylist,
            TuneUserVideoPlaylist,
            TuneFavoriteVideos,
            PlayConcert,
            PlayKaraoke
        }

        #endregion

        #region Properties

        /// <summary>
        /// StartTime can be read anywhere but set only inside the assembly, and it is virtual like
        /// TuneEventDetailId, so subclasses may override both.
        /// </summary>
        public virtual DateTime StartTime { get; internal set; }

        public virtual string TuneEventDetailId { get; set; }

        internal EventType Type { get; set; }

        #endregion
    }
}
