/*
 * Converts a channels-by-genre response into a ChannelCollection, parsing each returned channel
 * with a single Channel parser in response order.
 */
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model;
using System.Collections.Generic;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelsByGenre : ProtoParser<GetChannelsByGenreResponse>
	{
		protected override DataModel Parse(GetChannelsByGenreResponse response)
		{
			List<GChannel> channelInfos = response.channel;
			
			Model.Parser.Channel channelInfoParser = new Model.Parser.Channel();
			
			ChannelCollection channelCollection = new ChannelCollection();
			// An empty channel list leaves the collection empty; nothing about the genre itself is
			// carried into the model.
			foreach (GChannel channelInfo in channelInfos)
			{
				channelCollection.Channels.Add(channelInfoParser.Parse(channelInfo));
			}
			return channelCollection;
		}
	}
}
