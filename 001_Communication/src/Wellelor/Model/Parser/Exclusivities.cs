/*
 * Builds an Exclusivities model by copying id and name from its message. Each channel of the
 * message is then parsed with a shared Channel parser and appended in order.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Exclusivities
    {
        public virtual Communication.Wellelor.Model.Exclusivities Parse(GExclusivity proto)
        {
            var exclusivity = new Communication.Wellelor.Model.Exclusivities()
            {
                Id = proto.id,
                Name = proto.name
            };

            var channelParser = new Channel();
            foreach (GChannel gChannel in proto.channels)
            {
                exclusivity.Channels.Add(channelParser.Parse(gChannel));
            }

            return exclusivity;
        }
    }
}
