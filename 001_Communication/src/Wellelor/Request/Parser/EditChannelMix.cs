/*
 * Follows the same path as mix creation: the edited mix channel info is read from the response and
 * converted by a new ChannelMixInfo parser.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class EditChannelMix : ProtoParser<EditMixChannelResponse>
	{
		protected override DataModel Parse(EditMixChannelResponse response)
		{
			GMixChannelInfo mixChannelInfo = response.mix_channel_info;
			
			ChannelMixInfo model = new ChannelMixInfo();

			return model.Parse(mixChannelInfo);
		}
	}
}
