/*
 * Builds a PreAuthorizedOffer from an image-with-details message. The image is parsed first, and
 * its data-option Id becomes the offer's Id. The yes and no buttons are each parsed by a fresh
 * ButtonDetails parser.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class PreAuthorizedOffer
    {
        public virtual Communication.Wellelor.Model.PreAuthorizedOffer Parse(GPreauthorizedOfferImageWithDetails proto)
        {
            Communication.Wellelor.Model.PreAuthorizedOffer model = new Communication.Wellelor.Model.PreAuthorizedOffer();
            Communication.Wellelor.Model.Image image = new Image().Parse(proto.image);
            model.Id = image.Id;
            model.Image = image;
            model.ButtonYes = new ButtonDetails().Parse(proto.button_yes);
            model.ButtonNo = new ButtonDetails().Parse(proto.button_no);
            return model;
        }
    }
}
