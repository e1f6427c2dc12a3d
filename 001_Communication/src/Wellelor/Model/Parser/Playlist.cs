/*
 * Converts a playlist message into a TrackLineup. Entries in previous_item become PreviousTracks
 * and entries in item become NextTracks, each parsed by one shared TunableTrack parser and kept in
 * message order.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Playlist
    {
        public virtual TrackLineup Parse(GPlaylist proto)
        {
            TrackLineup model = new TrackLineup();
            var parser = new TunableTrack();

            //PreviousItem
            var modelPreviousTracks = model.PreviousTracks;
            foreach (GPlaylistItem playlistItem in proto.previous_item)
            {
                modelPreviousTracks.Add(parser.Parse(playlistItem));
            }
            //Next item
            var modelNextTracks = model.NextTracks;
            foreach (GPlaylistItem playlistItem in proto.item)
            {
                modelNextTracks.Add(parser.Parse(playlistItem));
            }
            return model;
        }
    }
}
