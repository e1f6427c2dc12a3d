/*
 * Builds an Album model from a GAlbum. Scalar fields are copied, track ids are appended in order,
 * each artist goes through the Artist parser, and each cover goes through the Image parser into
 * Covers, keyed by the image Id.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
    class Album
    {
        public virtual Model.Album Parse(GAlbum proto)
        {
            var model = new Model.Album
            {
                Id = proto.id,
                Title = proto.title,
                Label = proto.label,
                InfoNotAvailable = proto.info_not_available,
                LikeStatus = proto.like_status.ToWellelorLikeStatus(),
                Year = proto.year,
                TrackCount = proto.track_count
            };

            foreach (var trackId in proto.track_id)
            {
                model.TrackIDs.Add(trackId);
            }

            // One Artist parser serves every artist, since its Parse keeps no state between calls.
            var artistParser = new Artist();
            foreach (var artist in proto.artist)
            {
                model.Artists.Add(artistParser.Parse(artist));
            }

            // One cover per size; a repeated size keeps the last one.
            var imageParser = new Image();
            foreach (var cover in proto.cover)
            {
                var image = imageParser.Parse(cover);
                model.Covers[image.Id] = image;
            }

            return model;
        }
    }
}
