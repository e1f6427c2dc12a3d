/*
 * A data model pairing a channel with its track lineup.
 */
namespace Communication.Wellelor.Model
{
    public class PlayingDetails : DataModel
    {
        public Channel Channel { get; set; }

        public TrackLineup Playlist { get; set; }
    }
}
