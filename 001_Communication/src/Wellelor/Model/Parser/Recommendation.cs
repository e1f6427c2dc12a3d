/*
 * Wraps a recommendation message into a Recommendation model and parses its channel only when the
 * message carries one. Without a channel, Channel keeps the model's initial value.
 */
using Communication.Wellelor.Request;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class Recommendation
    {
        public virtual Communication.Wellelor.Model.Recommendation Parse(GRecommendation proto)
        {
            var recommendation = new Communication.Wellelor.Model.Recommendation();

            if (proto.channel != null)
            {
                Communication.Wellelor.Model.Channel channel = new Channel().Parse(proto.channel);
                recommendation.Channel = channel;
            }
            
            return recommendation;
        }
    }
}
