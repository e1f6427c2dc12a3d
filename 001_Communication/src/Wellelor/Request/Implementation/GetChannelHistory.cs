/*
 * Packs a channel id and a paging option into a GetChannelHistoryRequest, together with the
 * inherited session Token.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelHistory : BaseRequest
    {
        /// <summary>
        /// Callers can set this but not read it back; only GetData reads it.
        /// </summary>
        public virtual string ChannelId { private get; set; }

        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetChannelHistory"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Option is read and converted by ToProtoParam when GetData runs, so whichever Option is
        /// assigned at that moment is the one that gets sent.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetChannelHistoryRequest
            {
                session_token = Token,
                channel_id = ChannelId,
                param = Option.ToProtoParam()
            };
            return request;
        }
    }
}
