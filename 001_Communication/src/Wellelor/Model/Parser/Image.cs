/*
 * Converts an image message into an Image model whose Id is the mapped data option. Uri is set
 * only for a non-empty uri string, and the Uri constructor throws on malformed text.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
    class Image
    {
        public virtual Communication.Wellelor.Model.Image Parse(GImage proto)
        {
            Communication.Wellelor.Model.Image model = new Communication.Wellelor.Model.Image();
            model.Id = ProtobufUtil.ToWellelorDataOption(proto.data_option);
            if (!String.IsNullOrEmpty(proto.uri))
            {
                model.Uri = new Uri(uriString: proto.uri);
            }
            return model;
        }
    }
}
