/*
 * Collects the channels returned by a by-id lookup into a ChannelCollection, converting each one
 * with a single shared Channel parser and keeping response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelById : ProtoParser<GetChannelByIdResponse>
	{
		protected override DataModel Parse(GetChannelByIdResponse response)
		{
			List<GChannel> channelInfos = response.channel;
			
			Model.Parser.Channel channelInfoParser = new Model.Parser.Channel();
			
			ChannelCollection channelCollection = new ChannelCollection();
			// Each GChannel is parsed and appended in turn; an empty list gives an empty
			// collection.
			foreach (GChannel channelInfo in channelInfos)
			{
				channelCollection.Channels.Add(channelInfoParser.Parse(channelInfo));
			}
			return channelCollection;
		}
	}
}
