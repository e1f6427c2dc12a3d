/*
 * Collects the channels returned for a mix id into a ChannelCollection: each GChannel in the
 * response's channels field is converted by one shared Channel parser and added.
 */
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelsForChannelMixId : ProtoParser<GetChannelsForMixChannelIdResponse>
	{
		protected override DataModel Parse(GetChannelsForMixChannelIdResponse response)
		{
			List<GChannel> channelInfos = response.channels;
			
			Model.Parser.Channel channelInfoParser = new Model.Parser.Channel();
			
			ChannelCollection channelCollection = new ChannelCollection();
			// Channels are appended in response order, and an empty list gives an empty
			// collection.
			foreach (GChannel channelInfo in channelInfos)
			{
				channelCollection.Channels.Add(channelInfoParser.Parse(channelInfo));
			}
			return channelCollection;
		}
	}
}
