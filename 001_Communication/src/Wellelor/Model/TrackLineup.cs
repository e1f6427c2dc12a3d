/*
 * Holds next and previous tracks; TrackRequest continues from the Position of the last next track.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class TrackLineup : DataModel
    {
        public IList<TunableTrack> NextTracks { get; } = new List<TunableTrack>();

        public IList<TunableTrack> PreviousTracks { get; } = new List<TunableTrack>();
    }
}
