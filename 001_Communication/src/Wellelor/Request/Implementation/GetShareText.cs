/*
 * Puts one channel id and the session Token into a GetShareTextRequest.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetShareText : BaseRequest
    {
        /// <summary>
        /// Set by callers and read only in GetData, where it is copied to channel_id unchanged.
        /// </summary>
        public virtual string ChannelId { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetShareText"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetShareTextRequest
            {
                session_token = Token,
                channel_id = ChannelId,
            };
            return request;
        }
    }
}
