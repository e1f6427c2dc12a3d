/*
 * Sends the session Token with one mix channel id in a GetChannelsForMixChannelIdRequest.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelsForChannelMixId : BaseRequest
    {
        /// <summary>
        /// Unlike most inputs in these request classes, it has a public getter, so callers can read
        /// back the id they set.
        /// </summary>
        public virtual string ChannelMixId { get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetChannelsForMixChannelId"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetChannelsForMixChannelIdRequest
            {
                session_token = Token,
                mix_channel_id = ChannelMixId
            };


            return request;
        }
    }
}
