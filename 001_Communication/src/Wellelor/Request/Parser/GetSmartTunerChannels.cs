/*
 * Converts the smart-tuner response into a ChannelCollection, parsing each channel in
 * smart_tuner_channels with one Channel parser and appending it in response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetSmartTunerChannels : ProtoParser<SmartTunerChannelsResponse>
	{
		protected override DataModel Parse(SmartTunerChannelsResponse response)
		{
			ChannelCollection smartTunerChannelCollection = new ChannelCollection();
			
			List<GChannel> channelInfos = response.smart_tuner_channels;
			
			Model.Parser.Channel channelInfoParser = new Model.Parser.Channel();
			
			// An empty channel list returns the collection with no channels.
			foreach (GChannel channelInfo in channelInfos)
			{
				smartTunerChannelCollection.Channels.Add(channelInfoParser.Parse(channelInfo));
			}

			return smartTunerChannelCollection;
		}
	}
}
