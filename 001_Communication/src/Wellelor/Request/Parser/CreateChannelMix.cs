/*
 * Takes the mix channel info from a create-mix response, converts it with a new ChannelMixInfo
 * parser and returns whatever model that parser builds.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class CreateChannelMix : ProtoParser<CreateMixChannelResponse>
	{
		protected override DataModel Parse(CreateMixChannelResponse response)
		{
			GMixChannelInfo mixChannelInfo = response.mix_channel_info;
			
			ChannelMixInfo model = new ChannelMixInfo();

			return model.Parse(mixChannelInfo);
		}
	}
}
