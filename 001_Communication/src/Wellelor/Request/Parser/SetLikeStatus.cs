/*
 * Builds a SetLikeStatusAnswer from the like-status response, parsing every affected channel into
 * a ChannelCollection with one Channel model parser.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
    class SetLikeStatus : ProtoParser<SetLikeStatusResponse>
    {
        protected override DataModel Parse(SetLikeStatusResponse response)
        {
            SetLikeStatusAnswer answer = new SetLikeStatusAnswer();

            // With no affected channels, AffectedChannels is left at its default instead of
            // holding an empty collection; for example, a reply with two channels yields a
            // collection of two.
            if (response.affected_channel.Count > 0)
            {
                ChannelCollection affectedChannels = new ChannelCollection();
                Model.Parser.Channel channel = new Model.Parser.Channel();

                foreach (GChannel afectedChannelProto in response.affected_channel)
                {
                    affectedChannels.Channels.Add(channel.Parse(afectedChannelProto));
                }

                answer.AffectedChannels = affectedChannels;
            }

            return answer;
        }
    }
}
