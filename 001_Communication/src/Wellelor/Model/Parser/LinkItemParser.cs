/*
 * Maps a link-item message onto a LinkItem, copying the section item id, link and image URLs,
 * label and sub-label directly.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;


namespace Communication.Wellelor.Model.Parser
{
    class LinkItemParser
    {
        public LinkItem Parse(GLinkItem proto)
        {
            var model = new LinkItem(){
                SectionItemID = proto.section_item_id,
                UrlLink = proto.url_link,
                UrlImage = proto.url_image,
                Label = proto.label,
                SubLabel = proto.sub_label
            };
            
            // ProtobufUtil converts CustomDimension only when the message marks it as specified;
            // otherwise the model keeps its initial value.
            if (proto.custom_dimensionSpecified)
            {
                model.CustomDimension = ProtobufUtil.ToWellelorCustomDimension(proto.custom_dimension);
            }
            
            return model;
        }
    }
}
