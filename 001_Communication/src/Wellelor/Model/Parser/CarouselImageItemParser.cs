/*
 * Maps a GCarouselImage to a CarouselImageItem, copying its id, image URL and link URL as they
 * are.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class CarouselImageItemParser
    {
        public virtual CarouselImageItem Parse(GCarouselImage proto)
        {
            return new CarouselImageItem
            {
                Id = proto.id,
                ImageUrl = proto.image_url,
                LinkUrl = proto.link_url
            };
        }
    }
}
