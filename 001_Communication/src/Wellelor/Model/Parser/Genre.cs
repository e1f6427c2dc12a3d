/*
 * Builds a Genre model from its message. Id, name and vibe code are copied, icons are parsed from
 * the resource only when one is present, and each channel is parsed into Channels in order.
 */
using System;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Genre
    {
        public virtual Communication.Wellelor.Model.Genre Parse(GGenre proto)
        {
            Communication.Wellelor.Model.Genre model = new Communication.Wellelor.Model.Genre();
            model.Id = proto.id;
            model.Name = proto.name;
            model.VibeCode = proto.vibe_code;
            // Without a resource, Icons keeps whatever value the new model starts with.
            if (proto.resource != null)
            {
                model.Icons = new Resource().Parse(proto.resource);
            }

            Channel channelParser = new Channel();

            if (0 < proto.channel.Count)
            {
                foreach (var item in proto.channel)
                {
                    model.Channels.Add(channelParser.Parse(item));
                }
            }

            return model;
        }
    }
}
