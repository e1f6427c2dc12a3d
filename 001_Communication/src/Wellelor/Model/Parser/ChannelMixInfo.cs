/*
 * Converts a channel-mix message into a ChannelMix model. The mix channel goes to Mix, and each
 * mixed channel is appended to MixedChannels in message order.
 */
using System;
using System.Linq;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class ChannelMixInfo
    {
        public virtual ChannelMix Parse(GMixChannelInfo proto)
        {
            ChannelMix model = new ChannelMix();

            // One Channel parser instance serves both the mix channel and every mixed channel.
            Channel channelParser = new Channel();

            model.Mix = channelParser.Parse(proto.mix_channel);

            if (0 < proto.mixed_channels.Count)
            {
                foreach (var item in proto.mixed_channels)
                {
                    model.MixedChannels.Add(channelParser.Parse(item));
                }
            }
            
            return model;
        }
    }
}
