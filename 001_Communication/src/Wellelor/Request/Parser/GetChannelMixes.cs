/*
 * Builds a ChannelMixCollection from the mix-channels response, converting each entry with one
 * ChannelMixInfo parser and keeping response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelMixes : ProtoParser<GetMixChannelsResponse>
	{
		protected override DataModel Parse(GetMixChannelsResponse response)
		{
			List<GMixChannelInfo> mixChannelInfos = response.mix_channels;
			
			ChannelMixInfo mixChannelInfoParser = new ChannelMixInfo();
			
			ChannelMixCollection channelMixCollection = new ChannelMixCollection();
			// A null mix_channels list skips the loop, so the caller gets an empty collection
			// instead of an exception from foreach.
			if (mixChannelInfos != null)
			{
				foreach (GMixChannelInfo info in mixChannelInfos)
				{
					channelMixCollection.ChannelMixes.Add(mixChannelInfoParser.Parse(info));
				}
			}
			
			return channelMixCollection;
		}
	}
}
