/*
 * Maps a hero-banner message onto a HeroBannerItem by copying section item id, link URL, image URL
 * and label as they are, with no checks.
 */
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class HeroBannerParser
    {
        public HeroBannerItem Parse(GHeroBannerItem proto)
        {
            var model = new HeroBannerItem(){
                SectionItemID = proto.section_item_id,
                UrlLink = proto.url_link,
                UrlImage = proto.url_image,
                Label = proto.label
            };
            
            return model;
        }
    }
}
