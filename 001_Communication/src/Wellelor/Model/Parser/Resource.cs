/*
 * Builds a Resource model whose Id comes from the message's name and whose version is copied.
 * Every resource image is then parsed with one Image parser, each wrapped in
 * CatchUriParseException.
 */
using com.cyrodor.wellelor.api.proto;
using System;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Resource
    {
        public virtual Communication.Wellelor.Model.Resource Parse(GResource proto)
        {
            Communication.Wellelor.Model.Resource model = new Communication.Wellelor.Model.Resource()
            {
                Id = proto.name,
                Version = proto.version
            };
            if (0 < proto.resource_images.Count)
            {
                var parser = new Image();
                foreach (var image in proto.resource_images)
                {
                    model.Images.Add(
                        ParserExtension.CatchUriParseException(
                            image.uri,
                            (param) => string.Format("\nAdditional Infos : " +
                                "Uri {0} for Resource " +
                                "Id {1}, " +
                                "Version = {2} ", param, model.Id, model.Version),
                            () => parser.Parse(image))
                    );
                }
            }

            return model;
        }
    }
}
