/*
 * Builds PlayingDetails from its message, parsing the playlist into a TrackLineup and the channel
 * into a Channel model. Each is parsed only when present in the message, so either may stay unset.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class PlayingDetails
    {
        public virtual Communication.Wellelor.Model.PlayingDetails Parse(GPlayingDetails proto)
        {
            Playlist playlistParser = new Playlist();
            var playingDetails = new Communication.Wellelor.Model.PlayingDetails();
            if (proto.playlist != null)
            {
                playingDetails.Playlist = playlistParser.Parse(proto.playlist);
            }
            if (proto.channel != null)
            {
                playingDetails.Channel = new Channel().Parse(proto.channel);
            }

            return playingDetails;
        }
    }
}
