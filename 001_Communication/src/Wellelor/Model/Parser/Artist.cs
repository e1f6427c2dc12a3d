/*
 * Maps a GArtist to the Artist model, converting the like status and taking the name highlight
 * coordinates from ParserHelper.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
    class Artist
    {
        public virtual Model.Artist Parse(GArtist proto)
        {
            var model = new Model.Artist
            {
                Id = proto.id,
                Name = proto.name,
                Biography = proto.biography,
                InfoNotAvailable = proto.info_not_available,
                LikeStatus = proto.like_status.ToWellelorLikeStatus(),
                NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates)
            };

            // Only the first picture is kept. When there is none, Picture is left unset.
            if (0 < proto.picture.Count)
            {
                model.Picture = new Image().Parse(proto.picture[0]);
            }

            return model;
        }
    }
}
